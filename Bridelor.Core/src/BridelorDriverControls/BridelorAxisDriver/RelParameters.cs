
namespace Bridelor.Core.BridelorDriverControls.BridelorAxisDriver {
  /// <summary>
  /// Parameters rila for Rel execution
  /// </summary>
  public class RelParameters {
    /// <summary>
    /// strComID (char[4])
    /// </summary>
    public ItemVariable StrComID { get; set; }
    /// <summary>
    /// strComName (char[64])
    /// </summary>
    public ItemVariable StrComName { get; set; }
    /// <summary>
    /// lrDistance (double)
    /// </summary>
    public ItemVariable LrDistance { get; set; }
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
    /// BufferMode (short)
    /// </summary>
    public ItemVariable BufferMode { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="controller">Ads controller</param>
    /// <param name="Reference">Reference in rila</param>
    /// <param name="Index">Index of rila</param>
    public RelParameters(AdsController controller, string Reference, int Index) {
      // Same path pattern as AbsParameters, Reference[Index].member. The relative move carries
      // lrDistance in place of lrPosition and has no lrCamSize or xInPosition.
      StrComID = new ItemAds(controller, Reference + $"[{Index}].strComID", typeof(string), 4);
      StrComName = new ItemAds(controller, Reference + $"[{Index}].strComName", typeof(string), 64);
      // lrDistance is read and written as a double, in the same way as lrPosition in
      // AbsParameters.
      LrDistance = new ItemAds(controller, Reference + $"[{Index}].lrDistance", typeof(double));
      LrVelocity = new ItemAds(controller, Reference + $"[{Index}].lrVelocity", typeof(double));
      LrAcceleration = new ItemAds(controller, Reference + $"[{Index}].lrAcceleration", typeof(double));
      LrDeceleration = new ItemAds(controller, Reference + $"[{Index}].lrDeceleration", typeof(double));
      LrJerk = new ItemAds(controller, Reference + $"[{Index}].lrJerk", typeof(double));
      // BufferMode uses the same member name and short type as in AbsParameters, so the two
      // classes address that member in the same way.
      BufferMode = new ItemAds(controller, Reference + $"[{Index}].BufferMode", typeof(short));
    }

  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="controller">OPC UA controller</param>
  /// <param name="Reference">Reference in rila</param>
  /// <param name="Index">Index of rila</param>
    public RelParameters(OpcController controller, string Reference, int Index) {
      // The OPC UA constructor builds the same paths as the ADS constructor, and its members are
      // listed in the same order, so both protocols address the same members.
      StrComID = new ItemOpc(controller, Reference + $"[{Index}].strComID");
      StrComName = new ItemOpc(controller, Reference + $"[{Index}].strComName");
      LrDistance = new ItemOpc(controller, Reference + $"[{Index}].lrDistance");
      LrVelocity = new ItemOpc(controller, Reference + $"[{Index}].lrVelocity");
      LrAcceleration = new ItemOpc(controller, Reference + $"[{Index}].lrAcceleration");
      LrDeceleration = new ItemOpc(controller, Reference + $"[{Index}].lrDeceleration");
      LrJerk = new ItemOpc(controller, Reference + $"[{Index}].lrJerk");
      BufferMode = new ItemOpc(controller, Reference + $"[{Index}].BufferMode");
    }
  }
}
