using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.analyses;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.services.analyses;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services;

namespace sime.alimentation.vues.analyses
{
    /// <summary>
    /// Classe représentant la vue associée au formulaire de saisie des échantillons d'une session de distribution.
    /// </summary>
    public class SaisieEchantillonsVue
    {
        #region Services + Champs + Props

            private IEchantillonService echantillonService = ServicesAlimentation.GetEchantillonService();

            private AbstractSessionDistributionReelle sessionDistribution;
            private IEnumerable<AbstractEntiteAnimal> entites;

            /// <summary>
            /// Session de consommation reliée à la saisie d'échantillons en cours.
            /// </summary>
            public AbstractSessionDistributionReelle SessionDistribution { get { return sessionDistribution; } }

            /// <summary>
            /// Liste des caractéristiques des échantillons à saisir.
            /// </summary>
            public ISet<Caracteristique> Caracteristiques { get; private set; }

            /// <summary>
            /// Liste des échantillons saisis (prélevés).
            /// </summary>
            public ISet<Echantillon> Echantillons { get; set; }

        #endregion

        #region Constructeurs

            public SaisieEchantillonsVue(AbstractSessionDistributionReelle sessionDistribution, IEnumerable<AbstractEntiteAnimal> entites)
            {
                this.sessionDistribution = sessionDistribution;
                this.entites = entites;
                // The characteristics to enter are fixed when the view is built and depend only on
                // the session.
                this.Caracteristiques = echantillonService.GetCaracteristiques(sessionDistribution);
            }

        #endregion

        #region Actions

            /// <summary>
            /// Retourne le libellé reprenant certaines infos de l'entité en paramètre.
            /// </summary>
            /// <param name="entite">Entité avoir son libellé.</param>
            /// <returns>Libellé reprenant certaines infos de l'entité.</returns>
            public string GetLabelEntite(AbstractEntiteAnimal entite)
            {
                if (this.entites != null) {
                    // The entity from the list supplied to the constructor is preferred for the
                    // label. If no equal entity is found, the one passed in is used as is.
                    AbstractEntiteAnimal entiteRenvoyee = this.entites.FirstOrDefault(e => e.Equals(entite));
                    if (entiteRenvoyee != null) {
                        entite = entiteRenvoyee;
                    }
                }
                return entite.ToString();
            }

            /// <summary>
            /// Teste la validité des échantillons.
            /// </summary>
            /// <param name="erreurs">Liste d'erreurs issues du test.</param>
            /// <param name="warnings">Liste d'avertissements issues du test.</param>
            /// <returns>Si les échantillons sont "OK".</returns>
            public bool IsEchantillonsOK(out ISet<string> erreurs, out ISet<string> warnings)
            {
                bool isEchantillonsOK = true;
                erreurs = new HashSet<string>();
                warnings = new HashSet<string>();

                // An empty or null set of samples is an error, so at least one analysis value is
                // required.
                if (Echantillons == null || Echantillons.Count == 0)
                {
                    isEchantillonsOK = false;
                    erreurs.Add("Veuillez saisir au moins une valeur d'analyse.");
                }
                else
                {
                    IDictionary<string, string>
                        erreursEchantillon,
                        warningsEchantillon;

                    foreach (Echantillon echantillon in Echantillons)
                    {
                        // The &= operator, unlike &&, still validates every sample after a
                        // failure, so errors and warnings from all samples are collected. The sets
                        // remove duplicate messages.
                        isEchantillonsOK &= echantillonService.IsEchantillonOK(echantillon, out erreursEchantillon, out warningsEchantillon);
                        erreurs.UnionWith(erreursEchantillon.Values);
                        warnings.UnionWith(warningsEchantillon.Values);
                    }
                }

                return isEchantillonsOK;
            }

            /// <summary>
            /// Enregistre les échantillons saisis.
            /// </summary>
            public void EnregistrerEchantillons()
            {
                // Null means nothing has been entered yet, and nothing is saved.
                if (Echantillons != null)
                {
                    foreach (Echantillon echantillon in Echantillons)
                    {
                        echantillonService.SaveIsNew(echantillon);
                    }
                }
            }
        #endregion
    }
}
