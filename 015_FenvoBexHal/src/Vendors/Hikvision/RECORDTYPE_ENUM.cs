namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Numeric values are sent to the device, so order and numbers must stay as they are.
    /// </summary>
    public enum RECORDTYPE_ENUM
    {
        ALWAYS = 0,                   //Always record
        MOTIONDETECTION = 1,                    //Record if motion detected
        ALARMRECORD = 2,                       //Record if alarm detected
        MOTIONORALARM = 3,                  //Record if motion or alarm detected
        MOTIONANDALARM = 4,                 //Record if motion and alarm detected
        COMMAND = 5,                   //Record from command
        /// <summary>
        /// Values 6 to 10 cover quality-split and OEM modes beyond the basic triggers.
        /// </summary>
        CONTLQ = 6,                    //Continuous low quality
        CONTLQ_EVT = 7,                  //Continuous low quality, event high quality
        CONTHQ_EVT = 8,              //Continuous high quality, event low quality
        ANY_EVT = 9,                 //Event based; low and high quality based on trigger
        OEM_EVT = 10,                //OEM Event
    }
}
