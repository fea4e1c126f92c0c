namespace LanriDor
{
	/// <summary>
	/// Summary description for TBallValve.
	/// </summary>
	public class TBallValve : TImageObject
	{
	    public TBallValve()
	    {}
        
	    /// <summary>
	    /// The pipe this valve sits on. It is a plain reference, so clones point to the same pipe.
	    /// </summary>
	    public TPipe Pipe { get; set; }
	}
}
