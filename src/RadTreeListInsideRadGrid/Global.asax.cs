using System;
using System.Web;

namespace RadTreeListInsideRadGrid
{
    /// <summary>
    /// Application-wide event hooks; all three are empty, so startup, shutdown and unhandled errors
    /// get ASP.NET defaults.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        
        void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup

        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs

        }


    }
}
