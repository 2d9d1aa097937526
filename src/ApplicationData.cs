/*
 * Holds one static path string, shared by every caller, which the static constructor sets before
 * the class is first used.
 */
using System;
[assembly: System.Reflection.AssemblyVersionAttribute(@"0.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Orchidees.Tests")]
sealed class ApplicationData : java.lang.Object
{
    static ApplicationData() {
        global::ApplicationData.path_ = "";
    }
    internal static string path_;
    public ApplicationData() {
    }
}
