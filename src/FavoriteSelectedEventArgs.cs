/*
 * Event data holding the chosen favorite's settings; the handlers cast them to ConnectionSettings.
 */
using System;

namespace Garvito.FTP
{
	public class FavoriteSelectedEventArgs : EventArgs
	{
        private IConnectionSettings _settings;

        public FavoriteSelectedEventArgs(IConnectionSettings settings)
        {
            _settings = settings;
        }

        public IConnectionSettings Settings
        {
           get
           {   return _settings;   }
        }	
	}
}
