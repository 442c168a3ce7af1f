/*
 * Models one car on a circular track whose position counts laps. Move advances it by the elapsed
 * time, and Draw turns the fraction of a lap into a dot on a circle.
 */
using System;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace WpfApplication1 {
  class Car {
    double position;
    double speed;
    static Random random = new Random();

    public double Position {
      get { return position; }
    }

    public double Speed {
      get { return speed; }
      set { speed = value; }
    }

    public Car() {
      position = random.NextDouble();
      // Speed is in laps per minute, from 8 up to but not including 10.
      speed = 8 + 2 * random.NextDouble();
    }

    public void Draw(Canvas canvas) {
      Ellipse ellipse = new Ellipse();
      ellipse.Width = 5;
      ellipse.Height = 5;
      ellipse.Fill = Brushes.Blue;
      double phase = 2 * Math.PI * position;
      Canvas.SetLeft(ellipse, 160 + 150 * Math.Sin(phase));
      Canvas.SetTop(ellipse, 160 - 150 * Math.Cos(phase));
      canvas.Children.Add(ellipse);
    }

    public void Move(TimeSpan timeSpan) {
      position += (speed * timeSpan.TotalMinutes);
    }
  }
}
