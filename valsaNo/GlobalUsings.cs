// The dialogs this program compiles from raltaVia (see valsaNo.csproj) name their owner window
// MainFrame; here the owner is Form1.
global using MainFrame = valsaNo.Form1;
