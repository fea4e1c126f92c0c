/*
 * Contract the action lists rely on: Do and Undo guarded by CanDo and CanUndo, optional merging of
 * a following action, and an IsRecorded flag managed by the lists.
 */
using System.ComponentModel;

namespace Vrf.Actions
{
    public interface IAction
    {
        bool CanDo
        {
            get;
        }

        bool CanUndo
        {
            get;
        }

        bool Mergeable
        {
            get;
        }

        void Do ();
        void Undo ();

        bool Merge (IAction nextAction);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsRecorded { get; set; }
    }
}
