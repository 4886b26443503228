CREATE DATABASE IF NOT EXISTS catalogue;
USE catalogue;

CREATE TABLE IF NOT EXISTS famille (fLibelle VARCHAR(50) PRIMARY KEY, fGroupe VARCHAR(50));
CREATE TABLE IF NOT EXISTS medicament (mDepotLegal VARCHAR(20) PRIMARY KEY, mNomCommercial VARCHAR(50));
CREATE TABLE IF NOT EXISTS praticien (pNum INT PRIMARY KEY, pNom VARCHAR(50), pPrenom VARCHAR(50));
CREATE TABLE IF NOT EXISTS observation (oNum INT PRIMARY KEY, pNum INT, mDepotLegal VARCHAR(20), oRemarque TEXT, oDate DATE);

INSERT IGNORE INTO famille VALUES ('Antalgique', 'Douleur'), ('Anti-inflammatoire', 'Douleur'), ('Antibiotique', 'Infection');
INSERT IGNORE INTO medicament VALUES ('3MYC7', 'TRIMYCINE'), ('AMOX45', 'AMOXAR'), ('DOLRIL7', 'DOLORIL'), ('APATOUX22', 'APATOUX');
INSERT IGNORE INTO praticien VALUES (1, 'Durand', 'Marie'), (2, 'Martin', 'Paul');
