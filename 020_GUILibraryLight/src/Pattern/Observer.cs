/*
 * Callback shape for observers: the sending object plus its update arguments.
 */
using System.Windows.Forms;

namespace VelmeTro.Pattern
{
    public delegate void ObserverUpdateHandler(object source, ObserverUpdateArgs e);
}
