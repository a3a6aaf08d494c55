/*
 * Holds a code and label pair set by the constructor and writable afterwards.
 */
namespace sime.commun_alimentation.business
{
    public class Experimentation
    {
        public string Code { get; set; }
        public string Libelle { get; set; }

        public Experimentation(string code, string libelle)
        {
            Code = code;
            Libelle = libelle;
        }
    }
}
