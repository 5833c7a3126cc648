using System;
using System.Windows.Forms;
using KMLConverterLib.LC;

namespace KMLConverter
{
    public static class Program
    {
        /// <summary>
        /// Days a copy without a key may run.
        /// </summary>
        private const int TRIALSPAN = 30;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            bool temp = false;
            if (!isLicenceValid(new LC().getLc(), ref temp))
            {
                MessageBox.Show("The licence is not valid or the trial period of " + TRIALSPAN + " days has expired.");
                return;
            }
            MainForm form = new MainForm();
            if (temp)
            {
                form.Text += " - trial version";
            }
            if (args.Length > 0)
            {
                form.openFile(args[0]);
            }
            Application.Run(form);
        }

        /// <summary>
        /// The licence gate: a key, or a trial within its span. temp tells that it is a trial.
        /// </summary>
        public static bool isLicenceValid(Data data, ref bool temp)
        {
            bool valid = false;
            new LC().isValid(data, TRIALSPAN, ref valid, ref temp);
            return valid;
        }
    }
}
