/*
 * Exposes a holder's contact details and identifiers, built from a dynamic database row.
 * PopulateFromDb copies the row's columns into a private SimpleAdresse, sets Siren and Numagrin,
 * and returns a PaysDetenteurId made from the country and holder number. The address properties
 * and methods forward to that SimpleAdresse.
 */
using GallaTor.Domain;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Models;
using Lordaren.Belterex.StrongIds;
using System;

namespace Lordaren.Belterex.DataModels
{
    public sealed class Detenteur : DataModel<PaysDetenteurId, Detenteur>, ISimpleAdresse
    {
        /// <summary>
        /// Stays null until PopulateFromDb assigns it, and every address member dereferences it.
        /// </summary>
        private SimpleAdresse _adresse;

        /// <summary>
        /// The base is given PaysDetenteurId.None, and LoadFromDb receives the row. Being private,
        /// the constructor can only be called from inside the class.
        /// </summary>
        private Detenteur(dynamic model) : base(PaysDetenteurId.None)
        { 
            LoadFromDb(model);
        }

        public string Civilite { get { return _adresse.Civilite; } }

        /// <summary>
        /// Removes every asterisk, so "DUPONT*" is returned as "DUPONT".
        /// </summary>
        public string Nom { get { return _adresse.Nom.Replace("*", string.Empty); } }
        public string NomComplet { get { return _adresse.NomComplet.Replace("*", string.Empty); } }
        public string Adresse1 { get { return _adresse.Adresse1; } }
        public string Adresse2 { get { return _adresse.Adresse2; } }
        public string CodePostal { get { return _adresse.CodePostal; } }
        public string Commune { get { return _adresse.Commune; } }
        public string CodePostalCommuneComplet { get { return _adresse.CodePostalCommuneComplet; } }
        public string Telephone1 { get { return _adresse.Telephone1; } }
        public string Telephone1Formatted { get { return _adresse.Telephone1Formatted; } }
        public string Telephone2 { get { return _adresse.Telephone2; } }
        public string Telephone2Formatted { get { return _adresse.Telephone2Formatted; } }
        public string Fax { get { return _adresse.Fax; } }
        public string FaxFormatted { get { return _adresse.FaxFormatted; } }
        public string Mail { get { return _adresse.Mail; } }
        /// <summary>
        /// Only Nom, NomComplet, NomContact and the two complete formatted forms drop asterisks.
        /// Adresse1, Commune, the phone numbers and the other fields are returned unchanged.
        /// </summary>
        public string AdresseCompleteFormatted { get { return _adresse.AdresseCompleteFormatted.Replace("*", string.Empty); } }
        public string AdresseCompleteTelFaxFormatted { get { return _adresse.AdresseCompleteTelFaxFormatted.Replace("*", string.Empty); } }
        public string NomContact { get { return _adresse.NomContact.Replace("*", string.Empty); } }
        /// <summary>
        /// Siren and Numagrin are set only in PopulateFromDb.
        /// </summary>
        public string Siren { get; private set; }
        public string Numagrin { get; private set; }


        public bool CompareAdresse(ISimpleAdresse otherAdresse)
        {
            return _adresse.CompareAdresse(otherAdresse);
        }

        public IAdresse ToAdresse()
        {
            return _adresse.ToAdresse();
        }
        /// <summary>
        /// Passes the given country through to the wrapped address.
        /// </summary>
        public IAdresse ToAdresse(string pays)
        {
            return _adresse.ToAdresse(pays);
        }

        protected override PaysDetenteurId PopulateFromDb(dynamic poco, string typeName)
        {
            // Maps row columns to address fields, for example Civil to Civilite, CPostal to
            // CodePostal and Courriel to Mail.
            _adresse = new SimpleAdresse
            {
                Civilite = poco.Civil,
                Nom = poco.Nom,
                Adresse1 = poco.Adresse,
                Adresse2 = poco.Adresse2,
                CodePostal = poco.CPostal,
                Commune = poco.Commune,
                Telephone1 = poco.Tel1,
                Telephone2 = poco.Tel2,
                Fax = poco.Fax,
                Mail = poco.Courriel
            };

            Siren = poco.Siren;
            Numagrin = poco.Numagrin;
            // These assignments convert the dynamic values to string at runtime, so a non-string
            // column throws a RuntimeBinderException. For example, "FR" and "123" give
            // PaysDetenteurId("FR", "123").
            string paysId = poco.PaysDetenteur;
            string detenteurId = poco.NumDetenteur;
            return new PaysDetenteurId(paysId, detenteurId);
        }
    }
}
