/*
 * On construction, starts a background thread that pings a fixed host three times and ignores
 * every failure. Because it is a background thread, it does not keep the process alive.
 */
using System;
using System.Threading;
using System.Net.NetworkInformation;

namespace KMLGMapView
{
    public class MyPing
    {
        public MyPing()
        {
            Thread t = new Thread(new ThreadStart(this.doStart));
            t.IsBackground = true;
            t.Start();
        }

        protected void doStart()
        {
            Ping pingSender = new Ping();
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    pingSender.Send("www.google.de");
                }
                catch (Exception)
                {

                }

            }
        }
    }
}
