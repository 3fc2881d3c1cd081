/*
 * Builds a new database from the PTUT.sql script beside the test binaries, inserts members with
 * fixed filler values, shows a view in its own form and finds controls in it by name. Cliquer
 * presses a button while a timer on the same thread reads and closes any message box the click
 * opens.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The views share one message loop and the start changes the current folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Programme_PC_PTUT.Tests
{
    /// <summary>
    /// A fresh database from the shipped schema, members in it, and views shown as the program shows them.
    /// </summary>
    static class Outils
    {
        public static SqlCeConnection Nouvelle_base(string fichier)
        {
            SqlCeConnection con = new SqlCeConnection("Data Source=" + fichier);
            con.Open();
            // The script is cut at every semicolon and each non-blank piece runs as its own
            // command, so no statement may hold a semicolon inside it.
            foreach (string requete in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PTUT.sql")).Split(';'))
            {
                if (requete.Trim() != "")
                {
                    SqlCeCommand sql = con.CreateCommand();
                    sql.CommandText = requete;
                    sql.ExecuteNonQuery();
                }
            }
            return con;
        }

        public static SqlCeConnection Nouvelle_base()
        {
            // A new GUID file name in the temp folder gives each call its own empty database.
            return Nouvelle_base(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf"));
        }

        public static void Membre(SqlCeConnection con, string login, string nom, string prenom, int prog, string fin, int souhait)
        {
            SqlCeCommand sql = con.CreateCommand();
            // The VALUES list is positional, so its twelve values must follow the table's column
            // order; the password, birth date, 70 and 175 are the same for every member.
            sql.CommandText = "INSERT INTO Utilisateur VALUES(0, @login, @nom, @prenom, @mail, 'mdp', '01/01/1990', 70, 175, @prog, @fin, @souhait)";
            sql.Parameters.AddWithValue("@login", login);
            sql.Parameters.AddWithValue("@nom", nom);
            sql.Parameters.AddWithValue("@prenom", prenom);
            sql.Parameters.AddWithValue("@mail", login + "@mail.fr");
            sql.Parameters.AddWithValue("@prog", prog);
            sql.Parameters.AddWithValue("@fin", fin);
            sql.Parameters.AddWithValue("@souhait", souhait);
            sql.ExecuteNonQuery();
        }

        public static Form Montrer(UserControl vue)
        {
            Form form = new Form();
            form.Controls.Add(vue);
            // Show returns at once and leaves the form open, so the test can drive it and then
            // dispose it.
            form.Show();
            return form;
        }

        public static T Trouver<T>(Control parent, string nom) where T : Control
        {
            // Find searches all descendants; a missing name throws on [0] and a control of another
            // type throws on the cast.
            return (T)parent.Controls.Find(nom, true)[0];
        }

        /// <summary>
        /// Clicks the button and returns "caption|text" of the message box it opens, after closing it.
        /// </summary>
        public static string Cliquer(Button bouton)
        {
            string boite = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToList copies the open forms first, since closing one changes the collection
                // being walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // The box is found by its type name, and its text is read from a
                        // non-public field through reflection; closing it hands control back to
                        // the click handler.
                        boite = form.Text + "|" + form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                        form.Close();
                    }
                }
            };
            timer.Start();
            // PerformClick runs the handler synchronously; a box it shows runs its own loop, in
            // which the 50 ms ticks fire. With no box the click returns before any tick, so null
            // comes back.
            bouton.PerformClick();
            timer.Stop();
            return boite;
        }
    }
}
