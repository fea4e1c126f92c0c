/*
 * Captures a TSystem's state for later restoration. TSystemSnapshot's constructor stores Clone
 * results of the system and of each of its object lists. For wiring groups and drawing objects, it
 * also records each original-to-clone pair in a SnapshotsObjectsMapper. RetrieveDrawingObject
 * later clones a stored drawing object again and uses that mapping to reattach an indoor to the
 * same-numbered wiring group of a given system, moving that group's master reference onto the new
 * clone when needed. TSnapshots only holds a list of such snapshots.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Core.Legacy;
using LanriDor.Classes.enums;

namespace LanriDor
{
	public class TSnapshots
	{
		public List<TSystemSnapshot> snapshots = new List<TSystemSnapshot>();
	}

	public class TSystemSnapshot
	{
		public TSystem                        system;
	    public ArrayList                      ControlWires = new ArrayList();
		public ArrayList                      Branches = new ArrayList();
		public ArrayList                      OutdoorUnits = new ArrayList();
		public ArrayList                      Pipelines = new ArrayList();
		public ArrayList                      DrawObjects = new ArrayList();
		public ArrayList                      TextItems = new ArrayList();
		public ArrayList                      BallValves = new ArrayList();
		public List<TWiringGroup>             WiringGroups = new List<TWiringGroup>();
		public List<TSystemController>        SystemControllers = new List<TSystemController>();

		public string                         Action;
		public InputMode                      CurrInputMode;
        public SnapshotsObjectsMapper<TImageObject> IndoorsMaping { get; set; }
        public SnapshotsObjectsMapper<TWiringGroup> WiringGroupsMaping { get; set; }

		/// <summary>
		/// Each ArrayList element is cast to the listed type before Clone is called, so an element
		/// of any other type throws InvalidCastException.
		/// </summary>
		public TSystemSnapshot(TSystem system, InputMode currInputMode)
		{
		    IndoorsMaping = new SnapshotsObjectsMapper<TImageObject>();
		    WiringGroupsMaping = new SnapshotsObjectsMapper<TWiringGroup>();
			CurrInputMode = currInputMode;

			this.system             = (TSystem)system.Clone();
          
			for (int i = 0; i < system.ControlWires.Count; i++)
				ControlWires.Add(((TControlWire)system.ControlWires[i]).Clone());

			for (int i = 0; i < system.Branches.Count; i++)
				Branches.Add(((TBranchImageLocation)system.Branches[i]).Clone());

			for (int i = 0; i < system.OutdoorUnits.Count; i++)
				OutdoorUnits.Add(((TOutdoor)system.OutdoorUnits[i]).Clone());

			for (int i = 0; i < system.PipeLines.Count; i++)
				Pipelines.Add(((TPipeLine)system.PipeLines[i]).Clone());

			for (int i = 0; i < system.textItems.Count; i++)
				TextItems.Add(((TImageObject)system.textItems[i]).Clone());

			for (int i = 0; i < system.BallValves.Count; i++)
				BallValves.Add(((TImageObject)system.BallValves[i]).Clone());


			// Controllers are captured only while a project is active; otherwise SystemControllers
			// stays empty. Taking a snapshot also marks that project as changed.
			if (TSApplication.Instance.ActiveProject != null)
			{
				TSApplication.Instance.ActiveProject.projectChanged = true;

				List<TSystemController> groupControllers = TSApplication.Instance.ActiveProject.GetSystemRelatedControllers(system);
				foreach (var controller in groupControllers)
				{
					SystemControllers.Add(controller.Clone());
				}
			}

		    // Each original wiring group is paired with its clone in WiringGroupsMaping as it is
		    // added.
		    foreach (TWiringGroup wiringGroup in system.WiringGroups.Cast<TWiringGroup>())
		    {
                var newWiringGroup = wiringGroup.Clone();
                WiringGroupsMaping.MapObjects(wiringGroup, newWiringGroup );
		        WiringGroups.Add(newWiringGroup);
		    }

		    // Every drawing object, not only indoors, is cast to TImageObject and paired with its
		    // clone in IndoorsMaping; RetrieveDrawingObject depends on this pairing.
		    foreach (TImageObject indoor in system.DrawingObjects.Cast<TImageObject>())
            {
                var newIndoor = indoor.Clone();
                IndoorsMaping.MapObjects(indoor, newIndoor);
                DrawObjects.Add(newIndoor);
            }
		}

       /// <summary>
       /// Always returns a fresh clone. Non-indoor objects, and indoors with no mapped counterpart,
       /// come back unchanged. Otherwise the clone's group is replaced by the inputSystem group
       /// with the same groupID, or by null. If that group's master is the counterpart, the master
       /// is switched to the clone. Example: snapshot S maps to R, clone C carries group ID 3, and
       /// group 3 in inputSystem has master R, so C.group becomes that group and its masterIndoor
       /// becomes C.
       /// </summary>
       public TImageObject RetrieveDrawingObject(TSystem inputSystem, TImageObject snapshotDrawingObject)
        {
            TImageObject retrievedImageObject = snapshotDrawingObject.Clone();
            if (snapshotDrawingObject is TIndoor)
            {
                var relatedIndoor = IndoorsMaping.FindOppositeMappedObject(snapshotDrawingObject);
                if (!ReferenceEquals(relatedIndoor, null))
                {
                    var indoor = (TIndoor) retrievedImageObject;
                    var wiringGroup = PickUpGroupFromSnapshotForClonedIndoor(inputSystem, indoor);
                    indoor.group = wiringGroup;
                    if (!ReferenceEquals(wiringGroup, null)
                        && ReferenceEquals(wiringGroup.masterIndoor, relatedIndoor))
                    {
                       wiringGroup.masterIndoor = indoor;
                        retrievedImageObject = indoor;
                    }
                }
            }
            return retrievedImageObject;
        }

        /// <summary>
        /// Scans every group and keeps the last one whose groupID equals the clone's group ID, so
        /// with duplicate IDs the later group wins. Returns null when the clone has no group or
        /// nothing matches.
        /// </summary>
        private TWiringGroup PickUpGroupFromSnapshotForClonedIndoor(TSystem inputSystem, TIndoor clonedIndoor)
        {
            TWiringGroup selectedWiringGroup = null;
           foreach (TWiringGroup wiringGroup in inputSystem.WiringGroups.Cast<TWiringGroup>())
            {
                if (!ReferenceEquals(clonedIndoor.group, null) && wiringGroup.groupID == clonedIndoor.group.groupID)
                {
                    selectedWiringGroup = wiringGroup;
                }
            }
            return selectedWiringGroup;
        }
	}

	public class TSystemReference
	{
		public TSystem system;
		public int SNetNumber;
	}

	public class TProjectSnapshot
	{
		public ArrayList _projectSystemObject;
		public ArrayList _projectControllers;
		public ArrayList systemReferences;

		public TProjectSnapshot( TProject Project )
		{
		}
	}
}
