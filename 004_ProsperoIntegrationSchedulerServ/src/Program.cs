using System;
using System.Threading;

namespace ProsperoIntegrationSchedulerService
{
    static class Program
    {
        // Calls AutoIntegrate on the middle tier now and then every IntervalMinutes (both the
        // middle tier's address and the interval are in the program's config) until stopped.
        static void Main()
        {
            TorviTo.DalsaNex service = new TorviTo.DalsaNex();
            TimeSpan interval = TimeSpan.FromMinutes(Properties.Settings.Default.IntervalMinutes);
            Console.WriteLine("AutoIntegrate on " + service.Url + " every " + interval);
            while (true)
            {
                try
                {
                    Console.WriteLine(DateTime.Now + " AutoIntegrate: " + service.AutoIntegrate());
                }
                catch (Exception exception)
                {
                    Console.WriteLine(DateTime.Now + " AutoIntegrate failed: " + exception.Message);
                }
                Thread.Sleep(interval);
            }
        }
    }
}
