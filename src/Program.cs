using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Programme_PC_PTUT
{
    /// <summary>
    /// Start: the login is the first argument. One connection is opened for the three views and
    /// closed when the window closes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string login = args[0];
            SqlCeConnection con = new SqlCeConnection(ConfigurationManager.ConnectionStrings["PTUT"].ConnectionString);
            con.Open();

            string[] titres = { "Accueil", "Chiffres", "Chercher un ami" };
            UserControl[] vues = { new UserControl_Acceuil(login, con), new UserControl_chiffres(login, con), new UserControl_Chercher_Ami(login, con) };
            TabControl onglets = new TabControl();
            onglets.Dock = DockStyle.Fill;
            for (int i = 0; i < vues.Length; i++)
            {
                TabPage page = new TabPage(titres[i]);
                page.Controls.Add(vues[i]);
                onglets.TabPages.Add(page);
            }

            Form form = new Form();
            // The views are already scaled to the system font here; the home view is the largest, and
            // the margin leaves room for the tab headers.
            form.ClientSize = vues[0].Size + new Size(10, 30);
            form.Controls.Add(onglets);
            Application.Run(form);
            con.Close();
        }
    }
}
