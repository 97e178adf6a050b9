/*
 * Event data for transfers that carries nothing beyond EventArgs.
 */
namespace Garvito.FTP
{
  using System;

  public class TransferEventArgs : EventArgs
  {
    public TransferEventArgs()
    {
     
    }
  }
}
