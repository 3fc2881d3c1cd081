CREATE TABLE Utilisateur (ID int, Login nvarchar(50), Nom nvarchar(50), Prenom nvarchar(50), Mail nvarchar(100), Mdp nvarchar(50), Date_naissance nvarchar(10), Poids int, Taille int, Prog_en_cours int, Date_fin_Prog nvarchar(10), Souhait int);
CREATE TABLE Amitier (Login_demandeur nvarchar(50), Login_ami nvarchar(50), Etat int);
