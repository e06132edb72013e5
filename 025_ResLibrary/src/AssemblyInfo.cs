using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("ResLibrary")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("ResLibrary")]
[assembly: AssemblyCopyright("Copyright  2015")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]
[assembly: Guid("ac8d5ae5-37ac-4cf1-8ae1-85bc01f2c04f")]

[assembly: AssemblyVersion("0.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
