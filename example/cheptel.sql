-- One herd of the Bas-Rhin, with its mailing address, holder and detailed record, for the README's start.
INSERT INTO cheptel ("NumeroTiers", "Pays", "Denomination", "CodePostal", "Commune", "Tel1", "NumeroDetenteur", "DateDebutActivite")
VALUES ('67447999', 'FR', 'EARL DU HOHWALD', '67140', 'LE HOHWALD', '0388123456', 'D67447999', '2010-03-01');
INSERT INTO adrcour ("CpCheptel", "Cheptel", "Civil", "Nom", "Adresse", "CPostal", "Commune", "Tel1", "Departement", "AdrSpec")
VALUES ('FR', '67447999', 'M.', '*MULLER', '12 rue du Champ du Feu', '67140', 'LE HOHWALD', '0388123456', '67', false);
INSERT INTO detenteur ("PaysDetenteur", "NumDetenteur", "Civil", "Nom", "Adresse", "CPostal", "Commune", "Courriel")
VALUES ('FR', 'D67447999', 'M.', 'MULLER', '12 rue du Champ du Feu', '67140', 'LE HOHWALD', 'muller@example.org');
INSERT INTO infocheptel ("CpCheptel", "Cheptel", "TDCrea", "GrBovins", "VacLai", "Categorie")
VALUES ('FR', '67447999', '2010-03-01', true, true, 'L');
