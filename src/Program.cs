/*
 * Starts the Windows Forms app and picks its main window from the variation that
 * ApplicationVersion reports, passing command-line arguments on.
 */
using MIA.Classes;
using System;
using System.Windows.Forms;
namespace MIA
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any form is created, so it stays ahead of the forms made below.
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationVersion appVersion = new ApplicationVersion(true);
            if (appVersion.Veriation() == ApplicationVeriation.ImageEditor)
            {
                if (args.Length == 0)
                {
                    Application.Run(new ImageEditor()); //No images were passed by Argument
                }
                else
                {
                    Application.Run(new ImageEditor(args));// at least one image passed from outside
                }
            }
            else
            {
                // Any other variation opens FrmMain, which gets args even when empty.
                Application.Run(new FrmMain(args));
            }
        }
    }
}
