using System;
using System.Threading;

namespace sime.commun.helper
{
    /// <summary>
    /// Appel d'une opération d'un service web des troupeaux hors du contexte de synchronisation de la
    /// fenêtre : sous Mono, le client WCF appelé depuis le fil d'une fenêtre confie parfois la fin de sa
    /// requête à ce contexte, que ce fil, bloqué dans l'appel, ne traite jamais (le programme se fige).
    /// </summary>
    public static class AppelServiceWeb
    {
        public static T Appeler<T>(Func<T> appel)
        {
            SynchronizationContext contexte = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return appel();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(contexte);
            }
        }
    }
}
