/*
 * Animates twenty cars on a shared circular track on each timer tick: cars closing on the car
 * ahead are slowed, all move by real elapsed time, speed statistics are shown, early means are
 * recorded and the dots are redrawn.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace WpfApplication1 {
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window {

    Car[] cars = new Car[20];
    DispatcherTimer timer = new DispatcherTimer();
    double[] averages = new double[1000];
    int frameNumber = 0;

    public MainWindow() {
      InitializeComponent();

      for (int n = 0; n < cars.Length; n++) {
        cars[n] = new Car();
      }

      timer.Interval = TimeSpan.FromMilliseconds(16);
      timer.Tick += new EventHandler(animate);
      timer.Start();
    }

    DateTime lastTime = DateTime.Now;

    void animate(object sender, EventArgs e) {

      DateTime newTime = DateTime.Now;
      TimeSpan timeSpan = newTime - lastTime;

      for (int n = 0; n < cars.Length; n++) {

        // Wrapped gaps lie in [0,1), so starting at 42 guarantees the first other car becomes
        // nearest.
        double minDistance = 42;
        int nearest = -1;
        for (int m = 0; m < cars.Length; m++) {
          if (m != n) {
            double distance = cars[m].Position - cars[n].Position;
            // Subtracting the floor keeps the fraction of a lap ahead, e.g. 0.3 minus 2.9 gives
            // 0.4.
            distance -= Math.Floor(distance);
            if (distance < minDistance) {
              minDistance = distance;
              nearest = m;
            }
          }
        }
        // A car within 0.02 laps of the next one takes that car's speed, so speeds can only fall.
        if (minDistance < 0.02 &&
          cars[n].Speed > cars[nearest].Speed) {
          cars[n].Speed = cars[nearest].Speed;
        }

        cars[n].Move(timeSpan);
      }

      lastTime = newTime;

      double minSpeed = double.MaxValue;
      double maxSpeed = 0;
      double totalSpeed = 0;
      for (int n = 0; n < cars.Length; n++) {
        double speed = cars[n].Speed;
        minSpeed = Math.Min(minSpeed, speed);
        maxSpeed = Math.Max(maxSpeed, speed);
        totalSpeed += speed;
      }

      labelMin.Content = minSpeed;
      labelMax.Content = maxSpeed;
      double mean = totalSpeed / cars.Length;
      labelMean.Content = mean;

      if (frameNumber < averages.Length) {

        Title = frameNumber.ToString();
        averages[frameNumber] = mean;
        frameNumber++;
      }

      // The first three canvas children are kept, and the last frame's dots after them are
      // removed.
      myCanvas.Children.RemoveRange(3, myCanvas.Children.Count - 3);
      for (int n = 0; n < cars.Length; n++) {
        cars[n].Draw(myCanvas);
      }
    }
  }
}
