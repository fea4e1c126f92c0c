using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Vrf.Core;
using System.Linq;

namespace LanriDor
{
	/// <summary>
	/// Summary description for TProject.
	/// </summary>
	public class TProject
    {
        #region Public Members

        /// <summary>
        /// Fires when a new system has been added to the project.
        /// </summary>
        public event EventHandler<ModelEventArgs> SystemAdded;
        /// <summary>
        /// Fires when a system has been removed from the project.
        /// </summary>
        public event EventHandler<ModelEventArgs> SystemRemoved;

        public string ProjectName = string.Empty;
        public string fileName = string.Empty;
		public bool ProjectLoadedFromFile = false;

		public ArrayList wiresIntersect = new ArrayList();
		public ArrayList projectWiringBlocks = new ArrayList();
		public ArrayList ProjectControlWires = new ArrayList();
		public ArrayList projectWiringBranches = new ArrayList();
		public ArrayList projectSystemObjects = new ArrayList();
		public ArrayList projectControllers = new ArrayList(); // TSystemController
		public ArrayList Rooms = new ArrayList(); // TRoom shared by the project's systems
		public List<WireGroupModel> WireGroups = new List<WireGroupModel>();
        public StringBuilder controlsXmlSpec = new StringBuilder("");
        public TSApplication talvatoApp;

        public string Designer = "";
        public bool hasSNetBranching = false;
        public bool projectChanged;
        #endregion Public Members

        #region Private Members
        /// <summary>
        /// Systems contained in the project
        /// </summary>
        private readonly List<SystemModel> _systems;
        /// <summary>
        /// Read only access to the project systems
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<SystemModel> _readOnlySystems;
        /// <summary>
        /// A dictionary of systems contained in the project defined by the key being the system and the value being the model of the system
        /// </summary>
        private readonly Dictionary<TSystem, SystemModel> _systemsDictionary;
        #endregion Private Members

		public TProject()
		{
		    _systems = new List<SystemModel>();
            // A live read-only wrapper: later changes to _systems show through SystemModels.
            _readOnlySystems = _systems.AsReadOnly();
            _systemsDictionary = new Dictionary<TSystem, SystemModel>();
		}
        /// <summary>
        /// Return all legacy systems in the project
        /// </summary>
        public IEnumerable<TSystem> systems { get { return _systems.Select(systemModel => systemModel.LegacyModel); } }

        /// <summary>
        /// A read-only list of system models contained in the project
        /// </summary>
	    public IList<SystemModel> SystemModels
	    {
            get { return _readOnlySystems; }
	    }

	    /// <summary>
	    /// Clears the systems dictionary and systems list 
	    /// </summary>
	    public void ClearSystemsWithDict()
	    {
		    _systems.Clear();
		    _systemsDictionary.Clear();
	    }

        /// <summary>
        /// Add the given system model to the project
        /// </summary>
        /// <param name="systemModel">The system to be added to the project</param>
	    public void AddSystem(SystemModel systemModel)
	    {
                _systems.Add(systemModel);
                // The dictionary throws on a legacy system that is already present. In that case
                // the list has already taken the model, so list and dictionary then disagree.
                _systemsDictionary.Add(systemModel.LegacyModel, systemModel);
                if (SystemAdded != null)
                    SystemAdded(this, new ModelEventArgs(systemModel));
		}

        /// <summary>
        /// Add the given legacy system to the project
        /// </summary>
        /// <param name="system">The system to be added to the project</param>
        public void AddSystem(TSystem system)
        {
            var model = new SystemModel(system);
            _systems.Add(model);
            _systemsDictionary.Add(system, model);
            if (SystemAdded != null)
            {
                SystemAdded(this, new ModelEventArgs(model));
            }
        }

        /// <summary>
        /// Removes the given system model from the project
        /// </summary>
        /// <param name="systemModel">The system to be removed</param>
        public void RemoveSystem(SystemModel systemModel)
	    {
            // Handlers run before removal, so they still see the system in the project.
            if (SystemRemoved != null)
                SystemRemoved(this, new ModelEventArgs(systemModel));
            _systemsDictionary.Remove(systemModel.LegacyModel);
            _systems.Remove(systemModel);
        }

	    /// <summary>
	    /// Clears the systems list
	    /// </summary>
	    public void ClearSystems()
	    {
		    // Leaves the dictionary untouched, so GetSystemModel can still return models that are
		    // no longer listed; ClearSystemsWithDict clears both.
		    _systems.Clear();
	    }

        /// <summary>
        /// Returns the model of the given legacy system.
        /// If the system is not part of the project, null is returned.
        /// </summary>
        /// <param name="system">The legacy system</param>
        /// <returns>Model of the given system</returns>
        public SystemModel GetSystemModel(TSystem system)
        {
            SystemModel model;
            _systemsDictionary.TryGetValue(system, out model);
            return model;
        }

        public bool countSCsAndOOs(int pSNet, ref int numSC, ref int numSCT, ref int numOO, ref int numOOT)
		{
			// All four counts are reset, so they start from zero even when no controller matches.
			numSC = numSCT = numOO = numOOT = 0;
			bool retVal = false;
			for(int i = 0 ;i<projectControllers.Count;i++)
			{
				TSystemController scOO = (TSystemController)projectControllers[i];
				// Only controllers with no system link on the given SNet are counted. SCtype 1 and
				// 10 are each split by whether a timer is linked; other types are ignored.
				if (scOO.systemRef == null && scOO.SNetNumber == pSNet)
				{
					if ( scOO.SCtype == eSCType.SYSTEM_CONTROLLER)
						if ( scOO.schedualControl == null )	// not connected to a timer
							++numSC;
						else
							++numSCT;
					else if ( scOO.SCtype == eSCType.ON_OFF_CONTROLLER)
						if ( scOO.schedualControl == null )	// not connected to a timer
							++numOO;
						else
							++numOOT;
				}
			}
			retVal = (numSC + numSCT + numOO + numOOT > 0) ? true : false;
			return retVal;
		}		

		public TSystem newSystem()
		{
            return newSystem(null, false);
		}

        public TSystem newSystem(bool isInternalSystem)
        {
            return newSystem(null, isInternalSystem);
        }

        public TSystem newSystem(TSystem baseSystem)
        {
            return newSystem(baseSystem, false);
        }

        public TSystem newSystem(TSystem baseSystem, bool isInternalSystem)
        {
            TSystem result;
            if (baseSystem == null)
                result = new TSystem();
            else
                result = baseSystem;

            // The id and number are picked before AddSystem, so a passed-in base system gets fresh
            // values that do not collide with those already in the project.
            result.id = getNextSystemID();
            result.systemNo = getNextSystemNo();
            result.project = this;
            // Internal systems receive an id but are not added to the project, so a later call can
            // hand out the same id again.
            if (!isInternalSystem)
            {
                AddSystem(result);
                result.InitializeRestrictions();
            }
            return result;
        }

        public TSystem newInternalSystem()
        {
            // Gets no systemNo and is never added to the project.
            TSystem result = new TSystem();           
            result.id = getNextSystemID();          
            result.project = this;          
            return result;
        }
		/// <summary>
		/// Returns the smallest positive id not in use. For ids 1, 2 and 4 it returns 3. Each
		/// candidate rescans the list.
		/// </summary>
		public int getNextAvalibleControllerID()
		{
			int id = 1;
			bool alreadyExists = true;
			while(alreadyExists == true)
			{
				alreadyExists = false;
				for(int i = 0; i < projectControllers.Count; i++)
				{
					TSystemController sc = (TSystemController)projectControllers[i];
					if(sc.ControllerID == id)
					{
						alreadyExists = true;
						break;
					}
				}
				if(alreadyExists == true)
					++id;
			}
			return id;
		}

        /// <summary>
        /// Resets an indoor unit's controller and zone links to -1 when no project controller has
        /// its ZoneControllerID.
        /// </summary>
        public void CleanControlIDs()
        {
            // loop thru all of the systems
            for (int i = 0; i < _systems.Count; i++)
            {
                TSystem tempSys = _systems[i].LegacyModel;
                // loop thru the drawing objects
                for (int j = 0; j < tempSys.DrawingObjects.Count; j++)
                {
                    // The first pass checks only this system's controllers; the second pass
                    // accepts a matching id from any controller in the project.
                    bool hasMatch = false;
                    // is this IU?
                    if (tempSys.DrawingObjects[j] is TIndoor)
                    {
                        TIndoor tempIU = (TIndoor)tempSys.DrawingObjects[j];
                        // need to see controllers that are in this system first
                        for (int k = 0; k < projectControllers.Count; k++)
                        {
                            TSystemController tempCTL = (TSystemController)projectControllers[k];
                            // is this controller in this system?
                            if (tempCTL.systemRef != null && tempCTL.systemRef == tempSys)
                            {
                                // does this IU have this controller?
                                if (tempIU.ZoneControllerID == tempCTL.ControllerID)
                                    hasMatch = true;
                            }
                        }
                        // do we have a match
                        if (!hasMatch)
                        {
                            // loop through all of the controllers in the project
                            for (int k = 0; k < projectControllers.Count; k++)
                            {
                                TSystemController tempCTL = (TSystemController)projectControllers[k];
                                // does this IU have this controller?
                                if (tempIU.ZoneControllerID == tempCTL.ControllerID)
                                    hasMatch = true;
                            }
                        }
                        // if we are here still with no match then this IU has
                        // an out of range controller and is reset
                        if (!hasMatch)
                        {
                            tempIU.ZoneControllerID = -1;
                            tempIU.ZoneID = -1;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Returns the smallest positive SNet number that no project system uses; internal systems
		/// are not checked.
		/// </summary>
		public int getNextAvailableSNetNumber()
		{
			int SNetNumber = 1;
			bool alreadyExists = true;
			while(alreadyExists == true)
			{
				alreadyExists = false;
				for(int i = 0; i < _systems.Count; i++)
				{
					TSystem sys = _systems[i].LegacyModel;
					if(sys.SNetNumber == SNetNumber)
					{
						alreadyExists = true;
						break;
					}
				}
				if(alreadyExists == true)
					++SNetNumber;
			}
			return SNetNumber;
		}

		private int getNextSystemID()
		{
			int id = 1;
			bool alreadyExists = true;
			while(alreadyExists == true)
			{
				alreadyExists = false;
				for(int i = 0; i < _systems.Count; i++)
				{
					TSystem sys = _systems[i].LegacyModel;
					if(sys.id == id)
					{
						alreadyExists = true;
						break;
					}
				}
				if(alreadyExists == true)
					++id;
			}
			return id;
		}

		/// <summary>
		/// Same smallest-free search as the id, but on systemNo.
		/// </summary>
		private int getNextSystemNo()
		{
			int number = 1;
			bool alreadyExists = true;
			while(alreadyExists == true)
			{
				alreadyExists = false;
				for(int i = 0; i < _systems.Count; i++)
				{
					TSystem sys = _systems[i].LegacyModel;
					if(sys.systemNo == number)
					{
						alreadyExists = true;
						break;
					}
				}
				if(alreadyExists == true)
					++number;
			}
			return number;
		}

	    /// <summary>
	    ///     Searches through the projectControllers to return the controllers linked to the given system
	    /// </summary>
	    /// <param name="inputSystem"> System to look through the controllers for </param>
	    /// <returns> The system controllers linked to the system passed as a parameter </returns>
		public List<TSystemController> GetSystemRelatedControllers(TSystem inputSystem)
		{
		    // Matches by reference, so an equal but different system object does not count.
		    var relevantControllers = projectControllers.Cast<TSystemController>()
		                              .Where(currentController => ReferenceEquals(currentController.systemRef, inputSystem))
                                      .ToList();
		    return relevantControllers;
		}

        /// <summary>
        ///     Removes all controllers from the list of projectControllers that have a system reference attached
        /// </summary>
        /// <param name="inputSystem"> The system used to find references </param>
		public void RemovedSystemRelatedControllers(TSystem inputSystem)
		{
            // The matches are collected into a list first, so removing them does not change the
            // list being iterated.
            var relevantControllers = GetSystemRelatedControllers(inputSystem);
            foreach (TSystemController controller in relevantControllers)
            {
                projectControllers.Remove(controller);
            }
		}
	}
}
