/*
 * Declares two small enums: a listen or active work mode, and four numbered types.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public enum J1939WorkMode
  {
    Listen = 0,
    Active = 1
  }

  public enum J1939_TYPE_ENUM
  {
    Type_1 = 0,
    Type_2 = 1,
    Type_3 = 2,
    Type_4 = 3
  }

}
