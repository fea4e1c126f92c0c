/*
 * Base for undoable actions that work on the SystemModel passed to the constructor, with
 * subclasses supplying DoCore and UndoCore.
 */
using Vrf.Actions;

namespace Vrf.Core.Actions
{
    public abstract class SystemModelAction : ActionBase
    {
        private readonly SystemModel _systemModel;

        protected SystemModelAction(SystemModel systemModel)
        {
            _systemModel = systemModel;
        }

        protected SystemModel SystemModel
        {
            get { return _systemModel; }
        }
    }
}
