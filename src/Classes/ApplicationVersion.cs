/*
 * Holds the application's fixed release identity (names, version parts, release title, build
 * number, mode and edition) and exposes it through read-only properties. The display strings are
 * composed once from the static parts when the type is initialized. Each instance records the time
 * it was built for the expiry check and picks a build log location by mode. Constructing with
 * bootloader set can bump a build counter kept in that log, and Veriation checks saved user
 * details to decide the edition.
 */
using System;
using System.IO;
using System.Windows.Forms;

using SecureLoadLibrary;

using MIA.Other;

namespace MIA.Classes
{
    public class ApplicationVersion
    {
        private string buildLog;

        static string MAJOR_RELEASE = "1";
        static string MINOR_RELEASE = "01";
        static string RELEASE_STAGE = "08";
        static string RELEASE_BUILD = "1430";
        /// <summary>
        /// Gives "1.01.08" from the parts; the build number is not part of it. Static initializers
        /// run in textual order, so composed fields must stay below their parts, or the missing
        /// parts concatenate as empty strings.
        /// </summary>
        static string VERSION = MAJOR_RELEASE + "." + MINOR_RELEASE + "." + RELEASE_STAGE;
        static string SHORTNAME = "MIA";
        static string APPNAME = "Mass Image Assistant";
        static string FULLNAME = SHORTNAME + " : " + APPNAME;
        static string EDITOR_NAME = "Image Assistant";
        /// <summary>
        /// Yields "MIA : Mass Image Assistant 1.01.08 ", trailing space included.
        /// </summary>
        static string FULL_APP_NAME_VERSION = FULLNAME + " " + VERSION + " ";
        static string CHANGE_DESC = "";

        static string RELEASE_TITLE = "BETA 2"; // use capitals
        static Mode debugMode = Mode.Final;
        static bool AUTO_INC_BUILD_VALUE = false;
        static ApplicationVeriation veriation = ApplicationVeriation.FullVersion;

        /// <summary>
        /// Captured once per instance, so IsExpired reflects when the object was constructed, not
        /// when the property is read.
        /// </summary>
        DateTime now = System.DateTime.Now;
        DateTime expires = new DateTime(2009, 11, 1);

        public ApplicationVersion()
        {
            init();            
        }

        public ApplicationVersion(bool bootloader)
        {
            init();            

            // init must run first because updateBUILD writes to the buildLog path it sets; only
            // this constructor can touch the build file.
            if (bootloader == true)
            {
                updateBUILD();
            }
        }

        private void init()
        {
            if (DebugMode == Mode.Debug)
            {
                buildLog = @"C:\Users\BuildUser\desktop\buildlog.txt";
            }
            else
            {
                // Outside Debug mode the log sits beside the executable.
                buildLog = Application.StartupPath + @"\buildlog.txt";
            }
        }

        /// <summary>
        /// Returns true or false depending
        /// on if the application has expired.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                // The boundary is inclusive: at the expiry moment the application already counts
                // as expired.
                if (now >= expires)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns date when the application will expire.
        /// </summary>
        public string Expires
        {
            get
            {
                return expires.ToLongDateString();
            }
        }

        /// <summary>
        /// Gets the debug mode release state.
        /// </summary>
        public Mode DebugMode
        {
            get
            {
                return debugMode;
            }
        }

        /// <summary>
        /// Gets the release title for the application.
        /// </summary>
        public string ReleaseTitle
        {
            get
            {
                return RELEASE_TITLE;
            }
        }

        /// <summary>        
        /// Gets the major, minor and stage release version number.
        /// </summary>
        public string Version
        {
            get
            {
                return VERSION;
            }
        }

        /// <summary>        
        /// Gets the application name for the veriation.
        /// </summary>
        public string GetAppName
        {
            get
            {
                // Reads the static veriation field, not the result of Veriation(), so a matching
                // user code does not change the name returned here.
                if (veriation == ApplicationVeriation.ImageEditor)
                {
                    return EDITOR_NAME;
                }
                else
                {
                    return APPNAME;
                }
            }
        }

        /// <summary>        
        /// Gets the changes description.
        /// </summary>
        public string GetChangeDescription
        {
            get
            {
                return CHANGE_DESC;
            }
        }

        /// <summary>        
        /// Gets the full name of the application.
        /// </summary>
        public string ApplicationNameOnly
        {
            get
            {
                return FULLNAME;
            }
        }

        /// <summary>        
        /// Gets the short name for the application.
        /// </summary>
        public string ApplicationShortName
        {
            get
            {
                return SHORTNAME;
            }
        }

        /// <summary>        
        /// Gets the full name with the version number.
        /// </summary>
        public string ApplicationNameWithVersion
        {
            get
            {
                return FULL_APP_NAME_VERSION;
            }
        }


        /// <summary>        
        /// Gets build number for the release.
        /// </summary>
        public string ReleaseBuild
        {
            get
            {
                return RELEASE_BUILD;
            }
        }

        /// <summary>        
        /// Gets the stage of the release.
        /// </summary>
        public string VersionStage
        {
            get
            {
                return RELEASE_STAGE;
            }
        }

        /// <summary>        
        /// Gets the build number.
        /// </summary>
        public string Build
        {
            get
            {
                // Same value as ReleaseBuild; neither reads the counter kept in the build log.
                return RELEASE_BUILD;
            }
        }

        /// <summary>        
        /// Gets if the build number will
        /// increment on each start if set to true.
        /// </summary>
        public bool AUTO_INC
        {
            get
            {
                return AUTO_INC_BUILD_VALUE;
            }
        }

        public ApplicationVeriation Veriation()
        {
            // The key mixes the release title, application name and build with the saved email and
            // country, so changing any of these changes the code a user must hold.
            LicenseKey key = new LicenseKey(ReleaseTitle, GetAppName, Build, UserDetails.Default.Email, UserDetails.Default.Country);
            
            // The string from md5encrypt is compared case-insensitively with the stored code; on a
            // match the full edition is reported, otherwise the static default.
            if (HashClient.md5encrypt(key.Key).ToLower() == UserDetails.Default.Code.ToLower())
            {
                return ApplicationVeriation.FullVersion;
            }

            return veriation;
        }


        private void updateBUILD()
        {
            if (DebugMode == Mode.Debug)
            {                
                // Both conditions must hold; with the current Final mode and the flag off, this
                // method does nothing.
                if (AUTO_INC == true)
                {
                    // Example: a log holding "1430" is read as 1430 and rewritten as "1431". The
                    // file must already exist for the read to succeed.
                    int build = ReadCurrentBuildFile();

                    build++;

                    // StreamWriter with only a path overwrites the file, so the log keeps just the
                    // latest number.
                    StreamWriter writer = new StreamWriter(buildLog);
                    writer.Write(build);
                    writer.Close();
                }
            }
        }

        private int ReadCurrentBuildFile()
        {
            StreamReader reader = new StreamReader(buildLog);

            string val = reader.ReadLine();
            int result = 0;
            int theBuildNumber = 0;

            // An empty file makes ReadLine return null and a non-numeric line fails to parse; both
            // leave 0, so the next value written is 1.
            bool success = Int32.TryParse(val, out result);
            if (success == true)
            {
                theBuildNumber = result;
            }

            reader.Close();

            return theBuildNumber;
        }


    }


}
