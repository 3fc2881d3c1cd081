/*
 * Lays out a statistics page of fixed labels for fitness figures and distance comparisons. The
 * constructor stores the login and the connection, but the Load handler is empty, so every label
 * keeps its designer text. Nothing in this class reads the stored login or connection after
 * construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;


namespace Programme_PC_PTUT
{
    public class UserControl_chiffres : UserControl
    {
        private string Login;
        private SqlCeConnection connec;
        private Label NAP;
        private Label IMC;
        private Label Kcalories;
        private Label Poids;
        private Label TpsSport;
        private Label labelTpsMoyenSport;
        private Label labelDistanceParcourue;
        private Label labelFrequenceSeance;
        private Label labelVitesseMoyenne;
        private Label LabelBigMac;
        private Label labelTerreLune;
        private Label labelCooper;
        private Label labelKM;
        private Label label5KM;
        private Label label10KM;
        private Label label50KM;
        private Label label1;
        private IContainer components = null;

        public UserControl_chiffres(string log, SqlCeConnection con)
        {
            InitializeComponent();
            Login = log;
            connec = con;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, this handler runs when the control first loads but
        /// changes no label.
        /// </summary>
        private void UserControl_chiffres_Load(object sender, EventArgs e)
        {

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
            this.NAP = new Label();
            this.IMC = new Label();
            this.Kcalories = new Label();
            this.Poids = new Label();
            this.TpsSport = new Label();
            this.labelTpsMoyenSport = new Label();
            this.labelDistanceParcourue = new Label();
            this.labelFrequenceSeance = new Label();
            this.labelVitesseMoyenne = new Label();
            this.LabelBigMac = new Label();
            this.labelTerreLune = new Label();
            this.labelCooper = new Label();
            this.labelKM = new Label();
            this.label5KM = new Label();
            this.label10KM = new Label();
            this.label50KM = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // NAP
            // 
            this.NAP.AutoSize = true;
            this.NAP.Location = new Point(42, 46);
            this.NAP.Name = "NAP";
            this.NAP.Size = new Size(32, 13);
            this.NAP.TabIndex = 0;
            this.NAP.Text = "NAP:";
            // 
            // IMC
            // 
            this.IMC.AutoSize = true;
            this.IMC.Location = new Point(42, 73);
            this.IMC.Name = "IMC";
            this.IMC.Size = new Size(26, 13);
            this.IMC.TabIndex = 1;
            this.IMC.Text = "IMC";
            // 
            // Kcalories
            // 
            this.Kcalories.AutoSize = true;
            this.Kcalories.Location = new Point(42, 98);
            this.Kcalories.Name = "Kcalories";
            this.Kcalories.Size = new Size(51, 13);
            this.Kcalories.TabIndex = 2;
            this.Kcalories.Text = "KCalories";
            // 
            // Poids
            // 
            this.Poids.AutoSize = true;
            this.Poids.Location = new Point(42, 122);
            this.Poids.Name = "Poids";
            this.Poids.Size = new Size(33, 13);
            this.Poids.TabIndex = 3;
            this.Poids.Text = "Poids";
            // 
            // TpsSport
            // 
            this.TpsSport.AutoSize = true;
            this.TpsSport.Location = new Point(42, 150);
            this.TpsSport.Name = "TpsSport";
            this.TpsSport.Size = new Size(80, 13);
            this.TpsSport.TabIndex = 4;
            this.TpsSport.Text = "Temps de sport";
            // 
            // labelTpsMoyenSport
            // 
            this.labelTpsMoyenSport.AutoSize = true;
            this.labelTpsMoyenSport.Location = new Point(42, 182);
            this.labelTpsMoyenSport.Name = "labelTpsMoyenSport";
            this.labelTpsMoyenSport.Size = new Size(120, 13);
            this.labelTpsMoyenSport.TabIndex = 5;
            this.labelTpsMoyenSport.Text = "Temps moyen de sport :";
            // 
            // labelDistanceParcourue
            // 
            this.labelDistanceParcourue.AutoSize = true;
            this.labelDistanceParcourue.Location = new Point(42, 214);
            this.labelDistanceParcourue.Name = "labelDistanceParcourue";
            this.labelDistanceParcourue.Size = new Size(100, 13);
            this.labelDistanceParcourue.TabIndex = 6;
            this.labelDistanceParcourue.Text = "Distance parcourue";
            // 
            // labelFrequenceSeance
            // 
            this.labelFrequenceSeance.AutoSize = true;
            this.labelFrequenceSeance.Location = new Point(42, 245);
            this.labelFrequenceSeance.Name = "labelFrequenceSeance";
            this.labelFrequenceSeance.Size = new Size(130, 13);
            this.labelFrequenceSeance.TabIndex = 7;
            this.labelFrequenceSeance.Text = "Frequence des séances : ";
            // 
            // labelVitesseMoyenne
            // 
            this.labelVitesseMoyenne.AutoSize = true;
            this.labelVitesseMoyenne.Location = new Point(42, 280);
            this.labelVitesseMoyenne.Name = "labelVitesseMoyenne";
            this.labelVitesseMoyenne.Size = new Size(87, 13);
            this.labelVitesseMoyenne.TabIndex = 8;
            this.labelVitesseMoyenne.Text = "Vitesse moyenne";
            // 
            // LabelBigMac
            // 
            this.LabelBigMac.AutoSize = true;
            this.LabelBigMac.Location = new Point(42, 314);
            this.LabelBigMac.Name = "LabelBigMac";
            this.LabelBigMac.Size = new Size(76, 13);
            this.LabelBigMac.TabIndex = 9;
            this.LabelBigMac.Text = "Big mac brulés";
            // 
            // labelTerreLune
            // 
            this.labelTerreLune.AutoSize = true;
            this.labelTerreLune.Location = new Point(42, 351);
            this.labelTerreLune.Name = "labelTerreLune";
            this.labelTerreLune.Size = new Size(104, 13);
            this.labelTerreLune.TabIndex = 10;
            this.labelTerreLune.Text = "Distance Terre Lune";
            // 
            // labelCooper
            // 
            this.labelCooper.AutoSize = true;
            this.labelCooper.Location = new Point(42, 385);
            this.labelCooper.Name = "labelCooper";
            this.labelCooper.Size = new Size(79, 13);
            this.labelCooper.TabIndex = 11;
            this.labelCooper.Text = "Test de cooper";
            // 
            // labelKM
            // 
            this.labelKM.AutoSize = true;
            this.labelKM.Location = new Point(349, 46);
            this.labelKM.Name = "labelKM";
            this.labelKM.Size = new Size(27, 13);
            this.labelKM.TabIndex = 12;
            this.labelKM.Text = "1km";
            // 
            // label5KM
            // 
            this.label5KM.AutoSize = true;
            this.label5KM.Location = new Point(352, 81);
            this.label5KM.Name = "label5KM";
            this.label5KM.Size = new Size(30, 13);
            this.label5KM.TabIndex = 13;
            this.label5KM.Text = "5 km";
            // 
            // label10KM
            // 
            this.label10KM.AutoSize = true;
            this.label10KM.Location = new Point(349, 122);
            this.label10KM.Name = "label10KM";
            this.label10KM.Size = new Size(38, 13);
            this.label10KM.TabIndex = 14;
            this.label10KM.Text = "10 KM";
            // 
            // label50KM
            // 
            this.label50KM.AutoSize = true;
            this.label50KM.Location = new Point(352, 162);
            this.label50KM.Name = "label50KM";
            this.label50KM.Size = new Size(36, 13);
            this.label50KM.TabIndex = 15;
            this.label50KM.Text = "50 km";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(352, 196);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "label1";
            // 
            // UserControl_chiffres
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label50KM);
            this.Controls.Add(this.label10KM);
            this.Controls.Add(this.label5KM);
            this.Controls.Add(this.labelKM);
            this.Controls.Add(this.labelCooper);
            this.Controls.Add(this.labelTerreLune);
            this.Controls.Add(this.LabelBigMac);
            this.Controls.Add(this.labelVitesseMoyenne);
            this.Controls.Add(this.labelFrequenceSeance);
            this.Controls.Add(this.labelDistanceParcourue);
            this.Controls.Add(this.labelTpsMoyenSport);
            this.Controls.Add(this.TpsSport);
            this.Controls.Add(this.Poids);
            this.Controls.Add(this.Kcalories);
            this.Controls.Add(this.IMC);
            this.Controls.Add(this.NAP);
            this.Name = "UserControl_chiffres";
            this.Size = new Size(730, 470);
            this.Load += new EventHandler(this.UserControl_chiffres_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
