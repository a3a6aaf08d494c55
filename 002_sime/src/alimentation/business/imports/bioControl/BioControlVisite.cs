/*
 * Holds one visit read from a BioControl log: animal, trough, feed, end time, duration in seconds
 * and quantity eaten. All values are set once by the constructor, because the setters are private.
 * GetConsommation turns the visit into a Consommation for a given day, animal, ration and place.
 * Equality uses only the end time and the trough.
 */
using System;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.ration;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.imports.bioControl
{
  public class BioControlVisite
  {
    /// <summary>
    /// Code d'erreur d'une visite non valide dans les journaux BioControl.
    /// </summary>
    public const int VISITE_ERREUR_100000 = 100000;

    public BioControlNumeroAnimal NumAnimal { get; private set; }
    public BioControlNumeroAuge NumAuge { get; private set; }
    public BioControlNumeroAliment NumAliment { get; private set; }
    public DateTime DateHeureFin { get; private set; }
    public int Duree { get; private set; }
    public int QuantiteConsommee { get; private set; } // en g à la sortie du fichier importé, lors du calcul des consommations, on divise par 1000 pour le passer en kg

    public BioControlVisite(BioControlNumeroAnimal numAnimal, BioControlNumeroAuge numAuge, BioControlNumeroAliment numAliment, DateTime dateHeureFin, int duree, int quantiteConsommee)
    {
      NumAnimal = numAnimal;
      NumAuge = numAuge;
      NumAliment = numAliment;
      DateHeureFin = dateHeureFin;
      Duree = duree;
      QuantiteConsommee = quantiteConsommee;
    }

    public Consommation GetConsommation(DateTime jour, Animal animal, AbstractRation ration, LieuConsommation lieuConsommation)
    {
      // The start time is the end time minus Duree seconds. The quantity is divided by 1000.0 so
      // the division runs in floating point. For example, 1250 with Duree 90 ending at 08:01:30
      // gives a start of 08:00:00 and a Quantite of 1.25, where integer division would give 1.
      return new Consommation(animal) { Ration = ration, Jour = jour, DateDebut = DateHeureFin.AddSeconds(-Duree), DateFin = DateHeureFin, Duree = Duree, Quantite = Convert.ToDecimal(QuantiteConsommee / 1000.0), LieuConsommation = lieuConsommation };
    }

    #region Implémentation System.Object

    public override bool Equals(object obj)
    {
      BioControlVisite other = obj as BioControlVisite;
      // Animal and feed are not compared, so two visits ending at the same instant at the same
      // trough are equal.
      return !ReferenceEquals(null, other) && Equals(DateHeureFin, other.DateHeureFin) && Equals(NumAuge, other.NumAuge);
    }

    public override int GetHashCode()
    {
      int hash = Utilitaire.HASHING_BASE;
      hash = (hash * 16777619) ^ (ReferenceEquals(null, DateHeureFin) ? 0 : DateHeureFin.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, NumAuge) ? 0 : NumAuge.GetHashCode());
      return hash;
    }

    #endregion
  }
}
