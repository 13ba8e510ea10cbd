// Stand-in for a Halo smart sensor: the console host of HaloSensor.
using System;

namespace HaloSensor
{
    /// <summary>Runs one sensor until Enter is pressed.</summary>
    public static class Program
    {
        /// <summary>Arguments: address (a 127.x.x.x address), port, user name, password, MAC address.</summary>
        public static void Main(string[] args)
        {
            string Arg(int i, string fallback) => args.Length > i ? args[i] : fallback;
            using (var sensor = new Sensor(Arg(0, "127.0.0.80"), int.Parse(Arg(1, "80")), Arg(2, "admin"), Arg(3, "admin"), Arg(4, "00:0f:7c:00:00:80")))
            {
                sensor.Start();
                Console.WriteLine($"Halo sensor on {sensor.BaseAddress} ({sensor.MacAddress}); Enter stops it.");
                Console.ReadLine();
            }
        }
    }
}
