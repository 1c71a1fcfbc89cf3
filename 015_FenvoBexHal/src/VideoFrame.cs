/*
 * Frame kind, Iframe 0 or Pframe 1; the default is Iframe.
 */
namespace FenvoBex.Hal
{
    public enum VideoFrame { Iframe = 0, Pframe = 1 }
}
