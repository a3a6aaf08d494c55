namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// Tri d'une requête sur un champ, lié à l'alias de la table (l'alias racine si aucun).
    /// </summary>
    public class Tri
    {
        public string Champ { get; private set; }

        public string Alias { get; set; }

        public OrdreTri Ordre { get; private set; }

        public Tri(string champ) : this(champ, null) { }

        public Tri(string champ, OrdreTri ordre)
        {
            Champ = champ;
            Ordre = ordre;
        }
    }
}
