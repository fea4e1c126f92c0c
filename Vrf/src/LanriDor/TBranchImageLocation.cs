
namespace LanriDor
{
	#region BranchImageLocation
	public class TBranchImageLocation : TImageObject
	{
		public string orientation;
		public string T_orientation;
		public object parentObject;
		public int branchModelID = 0;
		public float pipeLength;
		public bool ball_Valve;
		public bool outdoor;
		/// <summary>
		/// New locations are visible unless cleared.
		/// </summary>
		public bool visible = true;
		public bool systemUpsizeLiquid;
		public bool systemUpsizeSuctionDischarge;
		public bool triple;
		public bool pipeAbove;
		/// <summary>
		/// The four downstream pipe counts start at zero and apply when isHeader is set.
		/// </summary>
		public int headerNumPipesDownstreamUp = 0;
		public int headerNumPipesDownstreamDown = 0;
		public int headerNumPipesDownstreamLeft = 0;
		public int headerNumPipesDownstreamRight = 0;
		public bool isHeader;
		/// <summary>
		/// The branch was placed as a header, not turned into one by the pipes joined to it.
		/// </summary>
		public bool IsHeaderFromCreation;
		public bool isDownstreamOfHeader;
		public string headerModel;
		/// <summary>
		/// The branch point on the diagram grid.
		/// </summary>
		public float x;
		public float y;
		/// <summary>
		/// A branch that stands for a floor of the building, with that floor's name.
		/// </summary>
		public bool isFloorBranch;
		public string floorName;

		//Refst2 8-bra header is paired with something
		private bool _headerIsPaired;
		/// <summary>
		/// Read-only outside the class; change it through SetHeaderIsPaired so writes stay
		/// explicit.
		/// </summary>
		public bool headerIsPaired
		{
			get
			{
				return _headerIsPaired;
			}
		}

		public void SetHeaderIsPaired(bool value)
		{
			_headerIsPaired = value;
		}

	}
	#endregion
}
