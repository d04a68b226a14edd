// Stand-in for the updater Aktualizace.exe that the program downloads from the update server and
// starts when a newer version is taken. The stand-in server (server.py) builds it from this file.
// It only says that it stands in for the updater.
using System.Windows.Forms;

static class Aktualizace
{
	static void Main()
	{
		MessageBox.Show("Náhrada aktualizačního programu Aktualizace.exe: skutečný program by teď nainstaloval novou verzi.", "Aktualizace (náhrada)");
	}
}
