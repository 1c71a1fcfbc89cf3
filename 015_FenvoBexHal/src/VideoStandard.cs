/*
 * Analog video standard, Ntsc 0 or Pal 1; the default is Ntsc.
 */
namespace FenvoBex.Hal
{
    public enum VideoStandard { Ntsc = 0, Pal = 1 }
}
