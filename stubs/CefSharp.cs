// Stand-in for CefSharp (the Chromium browser control), which no registry here serves.
// Form1.cs only names its namespaces; this empty declaration makes both usings compile.
namespace CefSharp.WinForms { }
