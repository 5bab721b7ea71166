/*
 * Lists a tool's measurements as T and uploads a chosen array. StartUpload takes a
 * BackgroundWorker and DoWorkEventArgs, which fits it to a DoWork handler.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaZo.Core.Recorder
{
    public interface IUploadManager<T>
    {
        List<T> GetMeasurementList(Tool tool);

        void StartUpload(Tool tool, T[] measurements, BackgroundWorker worker, DoWorkEventArgs e);

        void StopUpload();
    }
}
