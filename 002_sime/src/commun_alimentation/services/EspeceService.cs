/*
 * Species service that passes reads, saves and deletes to an injected DAO. GetEspece filters on
 * the code, and LoadEspeceWithSites reloads a stored species with its sites. Validation requires a
 * non-blank code and name. IsSuppressionPossible refuses to delete a species still linked to any
 * site and builds the message explaining why.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;
namespace sime.commun_alimentation.services
{
    public sealed class EspeceService : IEspeceService
    {
        private IEspeceDAO EspeceDAO { get; set; }

        public IList<Espece_Alimentation> GetEspeces()
        {
            return EspeceDAO.GetEspeces();
        }

        public Espece_Alimentation GetEspece(string code)
        {
            return EspeceDAO.GetEspece(new ICondition[] {new ConditionEgal(Espece_Alimentation.CHAMP_CODE, code)});
        }

        public Espece_Alimentation LoadEspeceWithSites(Espece_Alimentation espece)
        {
            // Id 0 marks an unsaved species, which is returned as given. Otherwise the caller gets
            // the instance reloaded by the DAO, not the argument.
            if (espece.Id != 0)
            {
                espece = EspeceDAO.GetObjet(espece.Id, new Relation[] {
                                                                   new Relation(Espece_Alimentation.CHAMP_SITES)
                                                               });
            }
            return espece;
        }

        public bool IsEspeceOK(Espece_Alimentation espece, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isPointOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();
            // IsNullOrWhiteSpace rejects null, empty and blank values; both checks run so both
            // errors can be reported together.
            if (string.IsNullOrWhiteSpace(espece.Code))
            {
                isPointOK = false;
                erreurs[Espece_Alimentation.CHAMP_CODE] = "Le code de l'espèce est obligatoire.";
            }
            if (string.IsNullOrWhiteSpace(espece.Nom))
            {
                isPointOK = false;
                erreurs[Espece_Alimentation.CHAMP_NOM] = "Le nom de l'espèce est obligatoire.";
            }
            return isPointOK;
        }

        public bool SaveIsNew(Espece_Alimentation espece)
        {
            return EspeceDAO.SaveIsNew(espece);
        }

        public bool IsSuppressionPossible(Espece_Alimentation espece, out string message)
        {
            bool isOk = true;
            message = "";
            // Reloads by Id with sites, so the answer does not depend on what the caller's
            // instance had loaded.
            Espece_Alimentation especeCompleted = EspeceDAO.GetObjet(espece.Id, new Relation[] {
                                                                                            new Relation(Espece_Alimentation.CHAMP_SITES)
                                                                                        });
            bool hasSites = especeCompleted.Sites.Count > 0;
            if (hasSites)
            {
                isOk = false;
                // The message starts with the species' ToString text in quotes, then gets "des
                // sites", a full stop, a newline and the sentence saying deletion is impossible;
                // isOk stays false.
                message = "L'espèce \"" + espece.ToString() + "\" est liée à ";
                string raison = "";
                if (hasSites)
                {
                    message += raison + "des sites";
                    raison = " et ";
                }
                message += "." + Environment.NewLine + "Il n'est pas possible de la supprimer.";
            }
            return isOk;
        }

        public void Supprimer(Espece_Alimentation espece)
        {
            EspeceDAO.Delete(espece);
        }
    }
}
