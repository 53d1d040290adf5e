/*
 * Runs the App with startup work that throws. It checks that the App handles the exception, so the
 * run ends on MainPage, and reports it to the page as one escaped JavaScript throw statement.
 */
using System;
using System.IO;
using System.Windows;
using Chapter10_SampleDatabinding;
using Xunit;

namespace Tests
{
    public class ErrorReportTests
    {
        [Fact]
        public void UnhandledExceptionIsHandledAndReportedAsAnEscapedScript()
        {
            Exception error = new Exception("back\\slash \"quoted\" one\r\ntwo\nthree\rfour");
            App app = new App();
            app.Startup += (sender, e) => Deployment.Current.Dispatcher.BeginInvoke(() => throw error);
            TextWriter standardError = Console.Error;
            StringWriter page = new StringWriter();
            Console.SetError(page);
            try
            {
                app.Run();
            }
            finally
            {
                Console.SetError(standardError);
            }

            Assert.IsType<MainPage>(app.RootVisual);
            // Worked case: "one\r\ntwo" becomes one\ntwo with a literal backslash-n, and the same
            // is true of a lone CR or LF.
            string escaped = @"back\\slash 'quoted' one\ntwo\nthree\nfour" + error.StackTrace.Replace(Environment.NewLine, @"\n");
            Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application " + escaped + "\");" + Environment.NewLine, page.ToString());
        }
    }
}
