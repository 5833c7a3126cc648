/*
 * Stores one query's bounding box and tag filter, then runs OsmXApi.searchForOsmNodes when
 * startSearch is called. Results and errors are reported through events rather than a return
 * value. startSearch runs on the thread that calls it, and the handlers are invoked on that same
 * thread. Because the finished event is raised inside the try, an exception thrown by a finished
 * handler is reported through FailedSearchingEvent.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using obvaria.OsmApi;
using obvaria.OsmApi.Api;
using obvaria.OsmApi.XmlUtils;

namespace obvaria.OsmApi.XApi
{
    public class OsmXApiAsync
    {
        public delegate void FinishedSearchingDelegate (List<OsmNode> result);
        
        public delegate void FailedSearchingDelegate (String message);
        
        protected OsmXApi xapi;
        
        protected double left_longitude;
        protected double bottom_latitude;
        protected double right_longitude; 
        protected double top_latitude;
        
        protected String key = ""; 
        protected String keyvalue = ""; 
        protected String type = "";              
        
        public event FinishedSearchingDelegate
                        FinishedSearchingEvent;
                        
        public event FailedSearchingDelegate
                        FailedSearchingEvent;
  
        /// <summary>
        /// Only stores the query values; no request is made until startSearch is called.
        /// </summary>
        public OsmXApiAsync(OsmXApi xapi, double left_longitude,
                       double bottom_latitude, double right_longitude,
                       double top_latitude, String key, String keyvalue,
                       String type)
        {
            
            this.xapi = xapi;
                        
            this.left_longitude = left_longitude;
            this.bottom_latitude = bottom_latitude;
            this.right_longitude = right_longitude;
            this.top_latitude = top_latitude;

            this.key = key;
            this.keyvalue = keyvalue;
            this.type = type;
        }
        
       
        public void startSearch() {
            
            try {
                List<OsmNode> result = xapi.searchForOsmNodes(                                    
                    left_longitude,
                    bottom_latitude,
                    right_longitude,
                    top_latitude,
                    key,
                    keyvalue,
                    type);
                    
                    // The finished event is raised only when it has subscribers.
                    if (FinishedSearchingEvent != null) FinishedSearchingEvent(result);
                    
                    return;
            } catch (Exception e) {
                // Any exception thrown while raising the failure event is discarded, so
                // startSearch itself does not throw.
                try {
                FailedSearchingEvent(e.Message);
                } catch (Exception ex) {
                    
                }
            }  
        }
    }
}
