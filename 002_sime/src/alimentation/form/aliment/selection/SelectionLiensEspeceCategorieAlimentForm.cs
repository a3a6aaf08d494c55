/*
 * Species-selection dialog whose results are LienEspeceCategorieAliment links for one aliment
 * category. It only passes the generic species form a view built from that category and the work
 * date.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using sime.commun_alimentation.form.selection;
using System;
using System.Windows.Forms;

namespace sime.alimentation.form.aliment.selection
{
    public class SelectionLiensEspeceCategorieAlimentForm : SelectionEspecesForm<CategorieAliment, LienEspeceCategorieAliment>
    {
        public SelectionLiensEspeceCategorieAlimentForm(CategorieAliment categorieLiee, DateTime dateTravail) : base(new SelectionLiensEspeceCategorieAlimentVue(categorieLiee, dateTravail)) { }
    }
}
