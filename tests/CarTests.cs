/*
 * Checks that Car.Move advances Position by Speed multiplied by the elapsed minutes.
 */
using System;
using Xunit;

namespace WpfApplication1 {
  public class CarTests {
    [Fact]
    public void MoveAdvancesPositionBySpeedTimesMinutes() {
      Car car = new Car();
      car.Speed = 3;
      double start = car.Position;

      car.Move(TimeSpan.FromSeconds(30));

      // Speed 3 over half a minute expects 1.5, compared to nine decimal places.
      Assert.Equal(start + 1.5, car.Position, 9);
    }
  }
}
