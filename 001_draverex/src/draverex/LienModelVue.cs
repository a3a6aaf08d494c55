namespace draverex
{
    /// <summary>
    ///     Cette classe permet de faire un lien entre un objet métier et sa représentation graphique
    ///     On ne peut en avoir qu'un seul.
    /// </summary>
    public class LienModelVue
    {
        private DRAVEREXBusiness model;
        private IRafraichissable vue;

        public DRAVEREXBusiness Model
        {
            get { return model; }
            set { model = value; }
        }

        public IRafraichissable Vue
        {
            get { return vue; }
            set { vue = value; }
        }

        public LienModelVue(DRAVEREXBusiness model, IRafraichissable vue)
        {
            this.model = model;
            this.vue = vue;
        }

        public override bool Equals(object obj)
        {
            var lien = obj as LienModelVue;
            if (lien == null)
            {
                return false;
            }
            // Equality compares the summed hash codes, so two different pairs with the same sum
            // count as equal.
            return GetHashCode().Equals(lien.GetHashCode());
        }

        public override int GetHashCode()
        {
            // Throws if either model or vue is null; the sum can overflow and wrap when the build
            // checks arithmetic.
            return model.GetHashCode() + vue.GetHashCode();
        }
    }
}
