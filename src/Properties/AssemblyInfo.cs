using System.Reflection;

[assembly: AssemblyTitle("ScanndyDownload")]
[assembly: AssemblyProduct("Scanndy Download")]
[assembly: AssemblyVersion("1.0.0")]
