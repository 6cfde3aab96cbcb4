using System;

namespace BulkEmail
{
    static class Program
    {
        /// <summary>
        /// Hosts the balloon notifier, then runs the single-instance application, whose main form is
        /// the licence gate.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            BaloonTips.clsBaloonTool.Host();
            new MySingleInstanceApplication().Run(args);
        }
    }
}
