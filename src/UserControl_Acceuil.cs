/*
 * Shows the logged-in member's profile next to an embedded news browser. The constructor keeps the
 * login and the connection, and the Load handler then reads every Utilisateur row through that
 * connection to fill the profile labels. The connection is never opened here, so it must already
 * be open when the control loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Programme_PC_PTUT
{
    public class UserControl_Acceuil : UserControl
    {
        private string Login;
        private SqlCeConnection connec;
        private GroupBox groupBox1;
        private Label Fin_prog;
        private Label label2;
        private Label Programme;
        private Label label4;
        private Label Prenom;
        private Label Nom;
        private WebBrowser webBrowser1;
        private Label label1;
        private IContainer components = null;

        public UserControl_Acceuil(string Log, SqlCeConnection con)
        {
            InitializeComponent();
            Login = Log;
            connec = con;
        }

        private void UserControl_Acceuil_Load(object sender, EventArgs e)
        {
            SqlCeCommand sql = connec.CreateCommand();
            sql.CommandText = "Select Login,Nom,Prenom,Prog_en_cours,Date_fin_Prog From Utilisateur";
            SqlCeDataReader dr = sql.ExecuteReader();
            while (dr.Read())
            {
                // The match is an exact, case-sensitive string comparison. If no row matches, the
                // labels keep their designer text, and if several rows match, the last one read
                // wins.
                if (dr.GetString(0) == Login)
                {
                    Nom.Text = dr.GetString(1);
                    Prenom.Text = dr.GetString(2);

                    // A Prog_en_cours value of -1 means no current program, so the end label is
                    // blanked. Any other value is shown as a number, and the end column is shown
                    // as stored.
                    if (dr.GetInt32(3) == -1)
                    {
                        Programme.Text = "Aucun programme en cours";
                        Fin_prog.Text = "";
                    }
                    else
                    {
                        Programme.Text = dr.GetInt32(3).ToString();
                        Fin_prog.Text = dr.GetString(4);
                    }
                }
            }
            dr.Close();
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
            this.groupBox1 = new GroupBox();
            this.webBrowser1 = new WebBrowser();
            this.label1 = new Label();
            this.Nom = new Label();
            this.Prenom = new Label();
            this.label4 = new Label();
            this.Programme = new Label();
            this.label2 = new Label();
            this.Fin_prog = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Fin_prog);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Programme);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Prenom);
            this.groupBox1.Controls.Add(this.Nom);
            this.groupBox1.Location = new Point(418, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(309, 115);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profil";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(0, 124);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(730, 346);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Url = new Uri("http://news.example/", UriKind.Absolute);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(164, 92);
            this.label1.Name = "label1";
            this.label1.Size = new Size(107, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "Actualités";
            // 
            // Nom
            // 
            this.Nom.AutoSize = true;
            this.Nom.Location = new Point(17, 31);
            this.Nom.Name = "Nom";
            this.Nom.Size = new Size(29, 13);
            this.Nom.TabIndex = 0;
            this.Nom.Text = "Nom";
            // 
            // Prenom
            // 
            this.Prenom.AutoSize = true;
            this.Prenom.Location = new Point(84, 31);
            this.Prenom.Name = "Prenom";
            this.Prenom.Size = new Size(43, 13);
            this.Prenom.TabIndex = 1;
            this.Prenom.Text = "Prénom";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(17, 66);
            this.label4.Name = "label4";
            this.label4.Size = new Size(110, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Programme en cours :";
            // 
            // Programme
            // 
            this.Programme.AutoSize = true;
            this.Programme.Location = new Point(153, 66);
            this.Programme.Name = "Programme";
            this.Programme.Size = new Size(60, 13);
            this.Programme.TabIndex = 3;
            this.Programme.Text = "Programme";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 98);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Fin du programme :";
            // 
            // Fin_prog
            // 
            this.Fin_prog.AutoSize = true;
            this.Fin_prog.Location = new Point(153, 98);
            this.Fin_prog.Name = "Fin_prog";
            this.Fin_prog.Size = new Size(65, 13);
            this.Fin_prog.TabIndex = 5;
            this.Fin_prog.Text = "25/01/2013";
            // 
            // UserControl_Acceuil
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.groupBox1);
            this.Name = "UserControl_Acceuil";
            this.Size = new Size(730, 470);
            this.Load += new EventHandler(this.UserControl_Acceuil_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
