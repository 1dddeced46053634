namespace PeripheralService.Messaging { }

namespace PeripheralService.HardwareControl.EMVPayment { }
