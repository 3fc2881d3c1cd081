/*
 * Lets the member search the Utilisateur table and send a friend request to one result. Load fills
 * the goal list and shows every member, and Rechercher clears the list and reruns a filtered
 * query. Selecting a row stores its login in Log_select, which is the state shared by selection,
 * search and Ajouter. Ajouter asks Verif_ami whether a link already exists, then inserts a pending
 * Amitier row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Programme_PC_PTUT
{
    public class UserControl_Chercher_Ami : UserControl
    {
        /// <summary>
        /// Login of the member using the control, written into each friend request as the
        /// requester.
        /// </summary>
        private string Log;
        private SqlCeConnection connec;
        /// <summary>
        /// Login read from the selected row, or empty when nothing is selected.
        /// </summary>
        private string Log_select;
        private Button Ajouter;
        private GroupBox groupBox1;
        private Label Souhait;
        private Label Login;
        private Label Mail;
        private Label Prenom;
        private Label Nom;
        private Button Rechercher;
        private ComboBox comboBox_Souhait;
        private TextBox textBox_Mail;
        private TextBox textBox_Login;
        private TextBox textBox_Prenom;
        private TextBox textBox_Nom;
        private ListView listView1;
        private ColumnHeader Prenom_personne;
        private ColumnHeader Login_personne;
        public ColumnHeader Nom_personne;
        private ColumnHeader Mail_personne;
        private ColumnHeader souhait_personne;
        private ColumnHeader ID_personne;
        private IContainer components = null;

        public UserControl_Chercher_Ami(string log, SqlCeConnection con)
        {
            InitializeComponent();
            Log = log;
            connec = con;
            // Stays empty while no row is selected, and Ajouter then sends nothing.
            Log_select = "";
        }

        public void initView()
        {
            SqlCeCommand command = connec.CreateCommand();

            // Remplir_liste reads columns by position (1 to 4 and 11), so this query depends on
            // the column order of Utilisateur. The list is not cleared here, so a second call
            // would append duplicate rows.
            command.CommandText = "Select * From Utilisateur";
            Remplir_liste(command);
        }

        /// <summary>
        /// Appends one row per member that the command selects, numbered from 0.
        /// </summary>
        private void Remplir_liste(SqlCeCommand command)
        {
            SqlCeDataReader dr = command.ExecuteReader();

            // The first column shows this running count, not a database key: a search yielding
            // three rows shows 0, 1, 2.
            int i = 0;
            int coul = 1;
            while (dr.Read())
            {
                // On crée l'item
                ListViewItem itm = new ListViewItem(i.ToString());

                // Subitems follow the column headers ID, Nom, Prénom, Login, Mail, Souhait. So the
                // Login cell, SubItems[3], holds table column 1.
                itm.SubItems.Add(dr.GetString(2));
                itm.SubItems.Add(dr.GetString(3));
                itm.SubItems.Add(dr.GetString(1));
                itm.SubItems.Add(dr.GetString(4));
                
                // Column 11 holds the goal code 0, 1 or 2. Any other value adds no subitem, which
                // leaves the Souhait cell blank.
                if(dr.GetInt32(11) == 0)
                {
                    itm.SubItems.Add("Je veux perdre du poids!");
                }
                else if(dr.GetInt32(11) == 1)
                {
                    itm.SubItems.Add("Je veux faire du sport!");
                }
                else if(dr.GetInt32(11) == 2)
                {
                    itm.SubItems.Add("Je veux m'entretenir!");
                }

                // The colour alternates per row, starting with green for the first row and blue
                // for the second.
                if (coul == 1)
                {
                    itm.BackColor = Color.LawnGreen;
                    coul = 0;
                }
                else
                {
                    itm.BackColor = Color.RoyalBlue;
                    coul = 1;
                }
                listView1.Items.AddRange(new ListViewItem[] { itm });

                i++;
            }
            dr.Close();
        }

        private void UserControl_Chercher_Ami_Load(object sender, EventArgs e)
        {
            // The order must match the goal codes, so that SelectedIndex 0, 1 and 2 equal the
            // Souhait values filtered in Rechercher_Click.
            comboBox_Souhait.Items.Add("Je veux perdre du poids!");
            comboBox_Souhait.Items.Add("Je veux faire du sport !");
            comboBox_Souhait.Items.Add("Je veux m'entretenir !");
           
            initView();
        }

        private void Rechercher_Click(object sender, EventArgs e)
        {
            string nom = textBox_Nom.Text;
            string prenom = textBox_Prenom.Text;
            string login = textBox_Login.Text;
            string mail = textBox_Mail.Text;
            // SelectedIndex is -1 when no goal is chosen, which the query treats as no filter on
            // Souhait.
            int souhait = -1;
            try
            {
                souhait = comboBox_Souhait.SelectedIndex;
            }
            catch
            {
                souhait = -1;
            }

            // An empty box or no goal matches every member.
            listView1.Items.Clear();
            // The cleared list no longer holds the old selection, so the stored login is reset to
            // keep Ajouter from using it.
            Log_select = "";
            SqlCeCommand command = connec.CreateCommand();
            // Filled boxes must match exactly. For example, with only the login box filled, only
            // the row with that exact Login is listed.
            command.CommandText = "Select * From Utilisateur Where (@nom = '' Or Nom = @nom) And (@prenom = '' Or Prenom = @prenom)"
                + " And (@login = '' Or Login = @login) And (@mail = '' Or Mail = @mail) And (@souhait = -1 Or Souhait = @souhait)";
            command.Parameters.AddWithValue("@nom", nom);
            command.Parameters.AddWithValue("@prenom", prenom);
            command.Parameters.AddWithValue("@login", login);
            command.Parameters.AddWithValue("@mail", mail);
            command.Parameters.AddWithValue("@souhait", souhait);
            Remplir_liste(command);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            try
            {
                     // MultiSelect is off, so at most one item is selected. On deselection the
                     // collection is empty, the indexer throws, and Log_select is emptied.
                     index = listView1.SelectedItems[0].Index;
            }
            catch (Exception)
            {
                Log_select = "";
                return;
            }

            // Index 3 is the Login cell, given the subitem order built in Remplir_liste.
            Log_select = listView1.SelectedItems[0].SubItems[3].Text;
        }

        private void Ajouter_Click(object sender, EventArgs e)
        {
            if (Log_select == "")
                return;
            // Verif_ami returns 0 when no link exists, -1 when a link exists in either direction,
            // and -2 when the selection is the member themself.
            int etat = Verif_ami();
            if (etat == 0)
            {
                SqlCeCommand sql = connec.CreateCommand();
                // The positional insert assumes Amitier has three columns: requester, target and a
                // state set to 0 for a new request.
                sql.CommandText = "INSERT INTO Amitier VALUES(@log, @logSelect, 0)";
                sql.Parameters.AddWithValue("@log", Log);
                sql.Parameters.AddWithValue("@logSelect", Log_select);
                sql.ExecuteNonQuery();

                MessageBox.Show("Votre demande d'amitié a bien été envoyée a "+Log_select, "Demande d'amitité", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (etat == -1)
                    MessageBox.Show("Vous êtes déjà ami avec " + Log_select, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    if(etat == -2)
                    MessageBox.Show("Vous ne pouvez hélas pas être ami avec vous-même !", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Scans the whole Amitier table and treats a row in either direction as a link, whatever
        /// its third column holds. A request still pending therefore also blocks a second one. The
        /// reader is closed before every return.
        /// </summary>
        private int Verif_ami()
        {
            if (Log_select == Log)
            {
                return -2;
            }
            SqlCeCommand sql = connec.CreateCommand();
            sql.CommandText = "Select * From Amitier";
            SqlCeDataReader dr = sql.ExecuteReader();
            while (dr.Read())
            {
                if(dr.GetString(0) == Log && dr.GetString(1) == Log_select)
                {
                    dr.Close();
                    return -1;
                }
                else if(dr.GetString(1) == Log && dr.GetString(0) == Log_select)
                {
                    dr.Close();
                    return -1;
                }
            }
            dr.Close();
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Ajouter = new Button();
            this.groupBox1 = new GroupBox();
            this.Rechercher = new Button();
            this.comboBox_Souhait = new ComboBox();
            this.textBox_Mail = new TextBox();
            this.textBox_Login = new TextBox();
            this.textBox_Prenom = new TextBox();
            this.textBox_Nom = new TextBox();
            this.Souhait = new Label();
            this.Login = new Label();
            this.Mail = new Label();
            this.Prenom = new Label();
            this.Nom = new Label();
            this.listView1 = new ListView();
            this.Nom_personne = new ColumnHeader();
            this.Prenom_personne = new ColumnHeader();
            this.Login_personne = new ColumnHeader();
            this.Mail_personne = new ColumnHeader();
            this.souhait_personne = new ColumnHeader();
            this.ID_personne = new ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ajouter
            // 
            this.Ajouter.Location = new Point(450, 430);
            this.Ajouter.Name = "Ajouter";
            this.Ajouter.Size = new Size(75, 23);
            this.Ajouter.TabIndex = 1;
            this.Ajouter.Text = "Ajouter";
            this.Ajouter.UseVisualStyleBackColor = true;
            this.Ajouter.Click += new EventHandler(this.Ajouter_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rechercher);
            this.groupBox1.Controls.Add(this.comboBox_Souhait);
            this.groupBox1.Controls.Add(this.textBox_Mail);
            this.groupBox1.Controls.Add(this.textBox_Login);
            this.groupBox1.Controls.Add(this.textBox_Prenom);
            this.groupBox1.Controls.Add(this.textBox_Nom);
            this.groupBox1.Controls.Add(this.Souhait);
            this.groupBox1.Controls.Add(this.Login);
            this.groupBox1.Controls.Add(this.Mail);
            this.groupBox1.Controls.Add(this.Prenom);
            this.groupBox1.Controls.Add(this.Nom);
            this.groupBox1.Location = new Point(16, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(509, 172);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Merci d'entrer le plus d'informations possibles";
            // 
            // Rechercher
            // 
            this.Rechercher.Location = new Point(425, 135);
            this.Rechercher.Name = "Rechercher";
            this.Rechercher.Size = new Size(75, 23);
            this.Rechercher.TabIndex = 10;
            this.Rechercher.Text = "Rechercher";
            this.Rechercher.UseVisualStyleBackColor = true;
            this.Rechercher.Click += new EventHandler(this.Rechercher_Click);
            // 
            // comboBox_Souhait
            // 
            this.comboBox_Souhait.FormattingEnabled = true;
            this.comboBox_Souhait.Location = new Point(379, 82);
            this.comboBox_Souhait.Name = "comboBox_Souhait";
            this.comboBox_Souhait.Size = new Size(121, 21);
            this.comboBox_Souhait.TabIndex = 9;
            // 
            // textBox_Mail
            // 
            this.textBox_Mail.Location = new Point(385, 39);
            this.textBox_Mail.Name = "textBox_Mail";
            this.textBox_Mail.Size = new Size(100, 20);
            this.textBox_Mail.TabIndex = 8;
            // 
            // textBox_Login
            // 
            this.textBox_Login.Location = new Point(85, 132);
            this.textBox_Login.Name = "textBox_Login";
            this.textBox_Login.Size = new Size(100, 20);
            this.textBox_Login.TabIndex = 7;
            // 
            // textBox_Prenom
            // 
            this.textBox_Prenom.Location = new Point(85, 83);
            this.textBox_Prenom.Name = "textBox_Prenom";
            this.textBox_Prenom.Size = new Size(100, 20);
            this.textBox_Prenom.TabIndex = 6;
            // 
            // textBox_Nom
            // 
            this.textBox_Nom.Location = new Point(85, 39);
            this.textBox_Nom.Name = "textBox_Nom";
            this.textBox_Nom.Size = new Size(100, 20);
            this.textBox_Nom.TabIndex = 5;
            // 
            // Souhait
            // 
            this.Souhait.AutoSize = true;
            this.Souhait.Location = new Point(324, 86);
            this.Souhait.Name = "Souhait";
            this.Souhait.Size = new Size(49, 13);
            this.Souhait.TabIndex = 4;
            this.Souhait.Text = "Souhait :";
            // 
            // Login
            // 
            this.Login.AutoSize = true;
            this.Login.Location = new Point(14, 135);
            this.Login.Name = "Login";
            this.Login.Size = new Size(39, 13);
            this.Login.TabIndex = 3;
            this.Login.Text = "Login :";
            // 
            // Mail
            // 
            this.Mail.AutoSize = true;
            this.Mail.Location = new Point(324, 42);
            this.Mail.Name = "Mail";
            this.Mail.Size = new Size(32, 13);
            this.Mail.TabIndex = 2;
            this.Mail.Text = "Mail :";
            // 
            // Prenom
            // 
            this.Prenom.AutoSize = true;
            this.Prenom.Location = new Point(14, 86);
            this.Prenom.Name = "Prenom";
            this.Prenom.Size = new Size(49, 13);
            this.Prenom.TabIndex = 1;
            this.Prenom.Text = "Prenom :";
            // 
            // Nom
            // 
            this.Nom.AutoSize = true;
            this.Nom.Location = new Point(14, 42);
            this.Nom.Name = "Nom";
            this.Nom.Size = new Size(35, 13);
            this.Nom.TabIndex = 0;
            this.Nom.Text = "Nom :";
            // 
            // listView1
            // 
            this.listView1.BackColor = SystemColors.Window;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.ID_personne,
            this.Nom_personne,
            this.Prenom_personne,
            this.Login_personne,
            this.Mail_personne,
            this.souhait_personne});
            this.listView1.Location = new Point(101, 212);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(364, 191);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // Nom_personne
            // 
            this.Nom_personne.DisplayIndex = 0;
            this.Nom_personne.Text = "Nom";
            // 
            // Prenom_personne
            // 
            this.Prenom_personne.DisplayIndex = 1;
            this.Prenom_personne.Text = "Prénom";
            // 
            // Login_personne
            // 
            this.Login_personne.DisplayIndex = 2;
            this.Login_personne.Text = "Login";
            // 
            // Mail_personne
            // 
            this.Mail_personne.DisplayIndex = 3;
            this.Mail_personne.Text = "Mail";
            // 
            // souhait_personne
            // 
            this.souhait_personne.DisplayIndex = 4;
            this.souhait_personne.Text = "Souhait";
            // 
            // ID_personne
            // 
            this.ID_personne.DisplayIndex = 5;
            this.ID_personne.Text = "ID";
            // 
            // UserControl_Chercher_Ami
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Ajouter);
            this.Name = "UserControl_Chercher_Ami";
            this.Size = new Size(542, 467);
            this.Load += new EventHandler(this.UserControl_Chercher_Ami_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
