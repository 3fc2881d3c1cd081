/*
 * Each test makes its own database, inserts members through Outils.Membre, shows one view in a
 * form and checks what it displays or stores: profile labels, list rows and colors, search
 * filtering, friend requests with their message boxes, and label layout. The first test instead
 * runs the program's entry point inside its own message loop and inspects the window it opens.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Programme_PC_PTUT.Tests
{
    public class VuesTests
    {
        [Fact]
        public void Le_programme_ouvre_les_trois_onglets_pour_le_login()
        {
            string dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dossier);
            // The database is named PTUT.sdf inside a new folder that becomes the current
            // directory while the program runs.
            SqlCeConnection con = Outils.Nouvelle_base(Path.Combine(dossier, "PTUT.sdf"));
            Outils.Membre(con, "alice", "Durand", "Alice", -1, "", 0);
            // Closed before the program opens its own connection to the same file.
            con.Close();

            string onglets = null, nom = null;
            int membres = -1;
            Timer timer = new Timer();
            timer.Interval = 200;
            // Application.Run blocks until the window closes, so this tick, started beforehand,
            // fires inside the program's loop. It stops itself to run only once, records tab
            // titles with view types, the home name label and the third tab's row count, then
            // closes the form so Run returns.
            timer.Tick += delegate
            {
                timer.Stop();
                Form form = Application.OpenForms[0];
                TabControl tab = (TabControl)form.Controls[0];
                onglets = string.Join(",", tab.TabPages.Cast<TabPage>().Select(p => p.Text + ":" + p.Controls[0].GetType().Name));
                nom = Outils.Trouver<Label>(tab.TabPages[0], "Nom").Text;
                tab.SelectedIndex = 2;
                membres = Outils.Trouver<ListView>(tab.TabPages[2], "listView1").Items.Count;
                form.Close();
            };
            string avant = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dossier;
            timer.Start();
            try
            {
                // The entry point takes one string array, wrapped in an object array; "alice"
                // becomes args[0].
                typeof(UserControl_Acceuil).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "alice" } });
            }
            finally
            {
                // Restored even when Main throws, so a failing run does not leave the temp folder
                // current for later tests.
                Environment.CurrentDirectory = avant;
            }

            Assert.Equal("Accueil:UserControl_Acceuil,Chiffres:UserControl_chiffres,Chercher un ami:UserControl_Chercher_Ami", onglets);
            Assert.Equal("Durand", nom);
            // Only alice exists, and the list includes the viewing member, so it holds one row.
            Assert.Equal(1, membres);
        }

        [Fact]
        public void L_accueil_montre_le_profil_et_le_programme_du_membre()
        {
            SqlCeConnection con = Outils.Nouvelle_base();
            Outils.Membre(con, "alice", "Durand", "Alice", 3, "25/02/2027", 0);
            Outils.Membre(con, "bob", "Petit", "Bob", -1, "", 1);
            // Each entry is a login followed by the expected texts of the labels Nom, Prenom,
            // Programme and Fin_prog; bob's -1 programme shows a fixed message and an empty end
            // date.
            foreach (string[] attendu in new[] { new[] { "alice", "Durand", "Alice", "3", "25/02/2027" }, new[] { "bob", "Petit", "Bob", "Aucun programme en cours", "" } })
            {
                using (Form form = Outils.Montrer(new UserControl_Acceuil(attendu[0], con)))
                {
                    Assert.Equal(attendu.Skip(1), new[] { "Nom", "Prenom", "Programme", "Fin_prog" }.Select(nom => Outils.Trouver<Label>(form, nom).Text));
                }
            }
        }

        [Fact]
        public void La_liste_montre_chaque_membre_en_couleurs_alternees()
        {
            SqlCeConnection con = Outils.Nouvelle_base();
            Outils.Membre(con, "alice", "Durand", "Alice", -1, "", 0);
            Outils.Membre(con, "bob", "Petit", "Bob", -1, "", 2);
            Outils.Membre(con, "carl", "Roux", "Carl", -1, "", 7);
            using (Form form = Outils.Montrer(new UserControl_Chercher_Ami("alice", con)))
            {
                ListView liste = Outils.Trouver<ListView>(form, "listView1");
                Func<int, string> cellules = i => string.Join("|", liste.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(3, liste.Items.Count);
                // Wishes 0 and 2 appear as sentences in the sixth cell, while carl's 7 gives no
                // sixth cell at all.
                Assert.Equal("0|Durand|Alice|alice|alice@mail.fr|Je veux perdre du poids!", cellules(0));
                Assert.Equal("1|Petit|Bob|bob|bob@mail.fr|Je veux m'entretenir!", cellules(1));
                Assert.Equal("2|Roux|Carl|carl|carl@mail.fr", cellules(2));
                // Colors alternate by row, starting with LawnGreen on row 0.
                Assert.Equal(new[] { Color.LawnGreen, Color.RoyalBlue, Color.LawnGreen }, liste.Items.Cast<ListViewItem>().Select(i => i.BackColor));
            }
        }

        [Fact]
        public void Rechercher_ne_garde_que_les_membres_qui_correspondent()
        {
            SqlCeConnection con = Outils.Nouvelle_base();
            Outils.Membre(con, "alice", "Durand", "Alice", -1, "", 0);
            Outils.Membre(con, "bob", "Petit", "Bob", -1, "", 1);
            Outils.Membre(con, "carl", "Roux", "Carl", -1, "", 1);
            using (Form form = Outils.Montrer(new UserControl_Chercher_Ami("alice", con)))
            {
                ListView liste = Outils.Trouver<ListView>(form, "listView1");
                TextBox nom = Outils.Trouver<TextBox>(form, "textBox_Nom");
                ComboBox souhait = Outils.Trouver<ComboBox>(form, "comboBox_Souhait");
                Button rechercher = Outils.Trouver<Button>(form, "Rechercher");
                Func<string> logins = () => string.Join(",", liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + ":" + i.SubItems[3].Text));

                nom.Text = "Petit";
                rechercher.PerformClick();
                // The first cell is the row's position, so bob is numbered 0 once he is alone in
                // the result.
                Assert.Equal("0:bob", logins());

                // Adding the third wish entry to the name leaves no member matching both, so the
                // criteria combine.
                souhait.SelectedIndex = 2;
                rechercher.PerformClick();
                Assert.Equal("", logins());

                nom.Text = "";
                // Index -1 clears the wish, and an empty name with no wish lists everyone again,
                // numbered 0 to 2.
                souhait.SelectedIndex = -1;
                rechercher.PerformClick();
                Assert.Equal("0:alice,1:bob,2:carl", logins());
            }
        }

        [Fact]
        public void Ajouter_envoie_une_demande_une_seule_fois_et_jamais_a_soi_meme()
        {
            SqlCeConnection con = Outils.Nouvelle_base();
            Outils.Membre(con, "alice", "Durand", "Alice", -1, "", 0);
            Outils.Membre(con, "bob", "Petit", "Bob", -1, "", 1);
            using (Form form = Outils.Montrer(new UserControl_Chercher_Ami("alice", con)))
            {
                ListView liste = Outils.Trouver<ListView>(form, "listView1");
                Button ajouter = Outils.Trouver<Button>(form, "Ajouter");

                // Nothing is selected yet, so the click opens no box and Cliquer returns null.
                Assert.Null(Outils.Cliquer(ajouter));
                liste.Items[1].Selected = true;
                Assert.Equal("Demande d'amitité|Votre demande d'amitié a bien été envoyée a bob", Outils.Cliquer(ajouter));
                // A second request to the same member is refused.
                Assert.Equal("Erreur|Vous êtes déjà ami avec bob", Outils.Cliquer(ajouter));
                liste.Items[1].Selected = false;
                Assert.Null(Outils.Cliquer(ajouter));
                liste.Items[1].Selected = true;
                Outils.Trouver<TextBox>(form, "textBox_Nom").Text = "Durand";
                Outils.Trouver<Button>(form, "Rechercher").PerformClick();
                // The search replaces the rows and leaves nothing selected, so again no box opens.
                Assert.Null(Outils.Cliquer(ajouter));

                liste.Items[0].Selected = true;
                // Row 0 is now alice herself, the viewing login.
                Assert.Equal("Erreur|Vous ne pouvez hélas pas être ami avec vous-même !", Outils.Cliquer(ajouter));
            }
            using (Form form = Outils.Montrer(new UserControl_Chercher_Ami("bob", con)))
            {
                Outils.Trouver<ListView>(form, "listView1").Items[0].Selected = true;
                // Seen from bob, the request alice sent also counts, so the check works in both
                // directions.
                Assert.Equal("Erreur|Vous êtes déjà ami avec alice", Outils.Cliquer(Outils.Trouver<Button>(form, "Ajouter")));
            }

            SqlCeCommand sql = con.CreateCommand();
            sql.CommandText = "Select * From Amitier";
            SqlCeDataReader dr = sql.ExecuteReader();
            List<string> lignes = new List<string>();
            while (dr.Read())
            {
                lignes.Add(dr.GetString(0) + "|" + dr.GetString(1) + "|" + dr.GetInt32(2));
            }
            dr.Close();
            // Only the first request was stored, sender then receiver, despite the refused clicks.
            Assert.Equal(new[] { "alice|bob|0" }, lignes);
        }

        [Fact]
        public void Les_chiffres_montrent_leurs_libelles_sur_deux_colonnes()
        {
            SqlCeConnection con = Outils.Nouvelle_base();
            Outils.Membre(con, "alice", "Durand", "Alice", -1, "", 0);
            using (Form form = Outils.Montrer(new UserControl_chiffres("alice", con)))
            {
                // Every direct child of the view must be a Label, or the cast throws.
                Label[] libelles = form.Controls[0].Controls.Cast<Label>().ToArray();
                // Labels left of x = 200 form the first column and those right of it the second,
                // each read top to bottom; a label exactly at 200 would fall in neither.
                Assert.Equal(new[] { "NAP:", "IMC", "KCalories", "Poids", "Temps de sport", "Temps moyen de sport :", "Distance parcourue", "Frequence des séances : ", "Vitesse moyenne", "Big mac brulés", "Distance Terre Lune", "Test de cooper" },
                    libelles.Where(l => l.Left < 200).OrderBy(l => l.Top).Select(l => l.Text));
                Assert.Equal(new[] { "1km", "5 km", "10 KM", "50 km", "label1" }, libelles.Where(l => l.Left > 200).OrderBy(l => l.Top).Select(l => l.Text));
            }
        }
    }
}
