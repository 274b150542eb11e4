/*
 * Job origins are numbered implicitly from 0 to 9, from UserWeb through Application.
 */
namespace IXVEVO.Interop {
public enum JobSourceMN
{
  UserWeb=0, UserIo, Scanner, Internal, ScannerBuiltIn, Cloud, Ipp, Usb, Mail, Application
};
}
