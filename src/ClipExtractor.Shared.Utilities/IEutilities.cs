using System;
using System.Collections;
using System.Reflection;

namespace ClipExtractor.Shared.Utilities
{
    public class IEutilities
    {
        /// <summary>
        /// The address shown in an Internet Explorer window, asked through the shell's COM
        /// automation; "" when there is none or when COM is not there.
        /// </summary>
        public static string GetActiveIEUrl()
        {
            try
            {
                Type shellType = Type.GetTypeFromProgID("Shell.Application");
                if (shellType == null)
                {
                    return "";
                }
                object shell = Activator.CreateInstance(shellType);
                var windows = (IEnumerable)shellType.InvokeMember("Windows", BindingFlags.InvokeMethod, null, shell, null);
                foreach (object window in windows)
                {
                    Type windowType = window.GetType();
                    var fullName = (string)windowType.InvokeMember("FullName", BindingFlags.GetProperty, null, window, null);
                    if (fullName.EndsWith("iexplore.exe", StringComparison.OrdinalIgnoreCase))
                    {
                        return (string)windowType.InvokeMember("LocationURL", BindingFlags.GetProperty, null, window, null);
                    }
                }
            }
            catch (Exception)
            {
                // No COM on this system, or no shell to ask.
            }
            return "";
        }
    }
}
