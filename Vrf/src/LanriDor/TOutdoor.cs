/*
 * Holds one outdoor unit: its model name, capacities, COPs and the catalogue entry looked up from
 * the model. The catalogue entry is loaded either when Model changes or lazily on the first read
 * of OutdoorDataObject, and both paths raise DataObjectChanged so subscribers can react. Clones
 * share the catalogue entry but start with no subscribers.
 */
using System;
using System.Drawing;

namespace LanriDor
{
	/// <summary>
	/// Outdoor
	/// </summary>
	public sealed class TOutdoor : TImageObject, ICloneable
	{
	    public float CorrectedCooling;
	    public float CorrectedHeating;
	    public float DistributedCooling { get; set; }
	    public float DistributedHeating { get; set; }
	    public float NominalCooling;
	    public float NominalHeating;

		private string _model;
		/// <summary>
		/// Looks up the catalogue only when nothing is loaded or the new name differs from the
		/// loaded entry's model. A failed lookup leaves the data object null without raising the
		/// event, and the next read of OutdoorDataObject retries the lookup.
		/// </summary>
		public string Model { get { return _model; }
            set 
            {
                _model = value;
                if (_outdoorDataObject == null || !string.Equals(_model, _outdoorDataObject.model))
                {
                    _outdoorDataObject = TSApplication.Instance.TALVATOData.getTalvatoOutdoor(Model);
                   
                    if (_outdoorDataObject != null)
                    {
                        OnDataObjectChanged();
                    }
                }
            } }
        
		public Bitmap OutdoorImage;
		
		private TSOutdoor _outdoorDataObject;
		
		public TSOutdoor OutdoorDataObject
		{
		    get
		    {
		        // Lazy load. Unlike the Model setter, this path raises the change event even when
		        // the lookup returns null, and then, when an object was found, calls HandleHPChange,
		        // which reads HP from the loaded object.
		        if (ReferenceEquals(_outdoorDataObject, null) && !ReferenceEquals(Model, null))
		        {
		            _outdoorDataObject = TSApplication.Instance.TALVATOData.getTalvatoOutdoor(Model);

		            OnDataObjectChanged();
                    if (_outdoorDataObject != null)
                    {
                        HandleHPChange();
                    }
		        }
		        
		        return _outdoorDataObject;
		    }
		}
		
		public event EventHandler<EventArgs> DataObjectChanged;
		
		/// <summary>
		/// Copies the delegate to a local first, so an unsubscribe between the null check and the
		/// call cannot leave a null handler to invoke.
		/// </summary>
		private void OnDataObjectChanged()
		{
			EventHandler<EventArgs> handler = DataObjectChanged;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}
        
	    /// <summary>
	    /// Both branches store the current HP, so after any call _previousHPValue equals the loaded
	    /// entry's HP.
	    /// </summary>
	    private void HandleHPChange()
		{
	        if (!_previousHPValue.HasValue)
		    {
                _previousHPValue = _outdoorDataObject.HP;
		    }
            else if(_previousHPValue.Value != _outdoorDataObject.HP
                || !_previousHPValue.HasValue)
            {
                _previousHPValue = _outdoorDataObject.HP;

            }
            
            
        }
	    
	    private float? _previousHPValue;
		
		#region ICloneable Members

		/// <summary>
		/// The copy is memberwise, so correctionFactorInfo and the catalogue entry stay shared with
		/// the original.
		/// </summary>
		public object Clone()
		{
		    var clonedOutdoor = (TOutdoor)MemberwiseClone();
		       
            //EventHandlers must be unsubscribed manually
		    clonedOutdoor.DataObjectChanged = null;
		       
            return clonedOutdoor;
        }
		
        public float CoolCOP { get; internal set; }
        public float HeatCOP { get; internal set; }

		public readonly TCorrectionFactorInfo correctionFactorInfo = new TCorrectionFactorInfo();
		#endregion
	}
}
