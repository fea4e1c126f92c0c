/*
 * Removes a communication and also detaches it from the items at its two ends and frees the ids of
 * its break points. The ids are collected once in the constructor. Do records which items are
 * connected at that moment, disconnects them, releases the ids and then removes the model. Undo
 * re-adds the model before it reconnects those same items and locks the ids again.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core.Actions
{
    internal sealed class RemoveVrfCommunicationAction : RemoveModelAction
    {
        private readonly List<string> _usedBreakIds = new List<string>();
        private IVrfItemModel _startPointConnectedItem;
        private IVrfItemModel _endPointConnectedItem;

        public RemoveVrfCommunicationAction(SystemModel systemModel, IVrfCommunicationModel vrfCommunicationModel) : base(systemModel,vrfCommunicationModel)
        {
            foreach (BreakPointModel point in Model.Points.OfType<BreakPointModel>())
            {
                _usedBreakIds.Add(point.Id);
            }
        }

        protected override void DoCore()
        {
           // These are captured here and not in the constructor, so Undo reconnects whatever was
           // attached when the removal ran. An end with nothing attached stays null and is skipped
           // in both directions.
           _startPointConnectedItem = Model.StartPointConnectedItem;
           _endPointConnectedItem = Model.EndPointConnectedItem;

           if(_startPointConnectedItem != null)
           {
                _startPointConnectedItem.Disconnect(Model.StartPointConnection);
           }

           if(_endPointConnectedItem != null)
           {
                _endPointConnectedItem.Disconnect(Model.EndPointConnection);
           }

           foreach (var usedBreakIds in _usedBreakIds)
           {
               SystemModel.ReleaseBreakId(usedBreakIds);
           }

           base.DoCore();
        }

        protected override void UndoCore()
        {
            base.UndoCore();
            if (_startPointConnectedItem != null)
            {
                _startPointConnectedItem.Connect(Model.StartPointConnection);
            }

            if (_endPointConnectedItem != null)
            {
                _endPointConnectedItem.Connect(Model.EndPointConnection);
            }

            foreach (var usedBreakIds in _usedBreakIds)
            {
                SystemModel.LockBreakId(usedBreakIds);
            }
        }

        /// <summary>
        /// The cast holds because the constructor only accepts an IVrfCommunicationModel.
        /// </summary>
        private IVrfCommunicationModel Model
        {
            get
            {
                return (IVrfCommunicationModel)base.Model;
            }
        }
    }
}
