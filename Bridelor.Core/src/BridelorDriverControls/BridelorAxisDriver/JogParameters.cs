
namespace Bridelor.Core.BridelorDriverControls.BridelorAxisDriver {
  /// <summary>
  /// Parameters rila for Jog execution
  /// </summary>
  public class JogParameters {
    /// <summary>
    /// StrComIDForward (char[3])
    /// </summary>
    public ItemVariable StrComIDForward { get; set; }
    /// <summary>
    /// StrComIDBackward (char[3])
    /// </summary>
    public ItemVariable StrComIDBackward { get; set; }
    /// <summary>
    /// strComName (char[64])
    /// </summary>
    public ItemVariable StrComName{ get; set; }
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
    /// Mode (short)
    /// </summary>
    public ItemVariable Mode { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="controller">Ads controller</param>
    /// <param name="Reference">Reference in rila</param>
    /// <param name="Index">Index of rila</param>
    public JogParameters(AdsController controller, string Reference, int Index) {
      // Unlike the other parameter classes, the two ID members here start with an upper case
      // "StrComID", while strComName stays lower case. The paths must keep this mixed casing to
      // match the controller names. The ID strings are given length 3 here, not 4 as in the Abs
      // and Rel classes.
      StrComIDForward = new ItemAds(controller, Reference + $"[{Index}].StrComIDForward", typeof(string), 3);
      StrComIDBackward = new ItemAds(controller, Reference + $"[{Index}].StrComIDBackward", typeof(string), 3);
      StrComName = new ItemAds(controller, Reference + $"[{Index}].strComName", typeof(string), 64);
      LrVelocity = new ItemAds(controller, Reference + $"[{Index}].lrVelocity", typeof(double));
      LrAcceleration = new ItemAds(controller, Reference + $"[{Index}].lrAcceleration", typeof(double));
      LrDeceleration = new ItemAds(controller, Reference + $"[{Index}].lrDeceleration", typeof(double));
      LrJerk = new ItemAds(controller, Reference + $"[{Index}].lrJerk", typeof(double));
      // Mode takes the place of BufferMode used by the Abs and Rel classes, and is likewise read
      // and written as a short.
      Mode = new ItemAds(controller, Reference + $"[{Index}].Mode", typeof(short));
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="controller">OPC UA controller</param>
    /// <param name="Reference">Reference in rila</param>
    /// <param name="Index">Index of rila</param>
    public JogParameters(OpcController controller, string Reference, int Index) {
      // The OPC UA paths repeat the ADS names, including the upper case "StrComIDForward" and
      // "StrComIDBackward". A change in casing on one protocol has to be made on the other as
      // well.
      StrComIDForward = new ItemOpc(controller, Reference + $"[{Index}].StrComIDForward");
      StrComIDBackward = new ItemOpc(controller, Reference + $"[{Index}].StrComIDBackward");
      StrComName = new ItemOpc(controller, Reference + $"[{Index}].strComName");
      LrVelocity = new ItemOpc(controller, Reference + $"[{Index}].lrVelocity");
      LrAcceleration = new ItemOpc(controller, Reference + $"[{Index}].lrAcceleration");
      LrDeceleration = new ItemOpc(controller, Reference + $"[{Index}].lrDeceleration");
      LrJerk = new ItemOpc(controller, Reference + $"[{Index}].lrJerk");
      Mode = new ItemOpc(controller, Reference + $"[{Index}].Mode");
    }
  }
}
