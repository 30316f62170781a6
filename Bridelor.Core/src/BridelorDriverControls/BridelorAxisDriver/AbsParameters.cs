
namespace Bridelor.Core.BridelorDriverControls.BridelorAxisDriver {
  /// <summary>
  /// Parameters rila for Abs execution
  /// </summary>
  public class AbsParameters {

    /// <summary>
    /// strComID (char[4])
    /// </summary>
    public ItemVariable StrComID {get;set;}
    /// <summary>
    /// strComName (char[64])
    /// </summary>
    public ItemVariable StrComName {get;set;}
    /// <summary>
    /// lrPosition (double)
    /// </summary>
    public ItemVariable LrPosition {get;set;}
    /// <summary>
    /// lrCamSize (double)
    /// </summary>
    public ItemVariable LrCamSize { get; set; }
    /// <summary>
    /// lrVelocity (double)
    /// </summary>
    public ItemVariable LrVelocity { get; set; }
    /// <summary>
    /// lrAcceleration (double)
    /// </summary>
    public ItemVariable LrAcceleration { get; set; }
    /// <summary>
    /// lrDeceleration (double)
    /// </summary>
    public ItemVariable LrDeceleration { get; set; }
    /// <summary>
    /// lrJerk (double)
    /// </summary>
    public ItemVariable LrJerk { get; set; }

    /// <summary>
    /// xInPosition (bool)
    /// </summary>
    public ItemVariable XInPosition { get; set; }
    /// <summary>
    /// BufferMode (short)
    /// </summary>
    public ItemVariable BufferMode { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="controller">Ads controller</param>
    /// <param name="Reference">Reference in rila</param>
    /// <param name="Index">Index of rila</param>
    public AbsParameters(AdsController controller, string Reference, int Index) {
      // Each symbol path is Reference, then the element index in brackets, then the member name,
      // e.g. Reference "Axis.Abs" with Index 2 gives "Axis.Abs[2].strComID". The member names must
      // match the controller structure exactly, including case.
      StrComID = new ItemAds(controller, Reference + $"[{Index}].strComID", typeof(string), 4);
      // The trailing number passed with typeof(string) is the string length used for this
      // variable: 4 for strComID here, 64 for strComName.
      StrComName = new ItemAds(controller, Reference + $"[{Index}].strComName", typeof(string), 64);
      LrPosition = new ItemAds(controller, Reference + $"[{Index}].lrPosition", typeof(double));
      LrCamSize = new ItemAds(controller, Reference + $"[{Index}].lrCamSize", typeof(double));
      LrVelocity = new ItemAds(controller, Reference + $"[{Index}].lrVelocity", typeof(double));
      LrAcceleration = new ItemAds(controller, Reference + $"[{Index}].lrAcceleration", typeof(double));
      LrDeceleration = new ItemAds(controller, Reference + $"[{Index}].lrDeceleration", typeof(double));
      LrJerk = new ItemAds(controller, Reference + $"[{Index}].lrJerk", typeof(double));
      // Only the absolute move exposes xInPosition; RelParameters and JogParameters have no
      // matching member, so code shared across the three classes cannot rely on it.
      XInPosition = new ItemAds(controller, Reference + $"[{Index}].xInPosition", typeof(bool));
      // BufferMode is read and written as a short, so values outside the short range cannot be
      // carried.
      BufferMode = new ItemAds(controller, Reference + $"[{Index}].BufferMode", typeof(short));
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="controller">OPC UA controller</param>
    /// <param name="Reference">Reference in rila</param>
    /// <param name="Index">Index of rila</param>
    public AbsParameters(OpcController controller, string Reference, int Index) {
      // The OPC UA items are given only the controller and the path, with no type or length,
      // unlike the ADS items. The paths follow the same pattern as the ADS constructor, so both
      // protocols address the same members.
      StrComID = new ItemOpc(controller, Reference + $"[{Index}].strComID");
      StrComName = new ItemOpc(controller, Reference + $"[{Index}].strComName");
      LrPosition = new ItemOpc(controller, Reference + $"[{Index}].lrPosition");
      LrCamSize = new ItemOpc(controller, Reference + $"[{Index}].lrCamSize");
      LrVelocity = new ItemOpc(controller, Reference + $"[{Index}].lrVelocity");
      LrAcceleration = new ItemOpc(controller, Reference + $"[{Index}].lrAcceleration");
      LrDeceleration = new ItemOpc(controller, Reference + $"[{Index}].lrDeceleration");
      LrJerk = new ItemOpc(controller, Reference + $"[{Index}].lrJerk");
      XInPosition = new ItemOpc(controller, Reference + $"[{Index}].xInPosition");
      BufferMode = new ItemOpc(controller, Reference + $"[{Index}].BufferMode");
    }
  }
}
