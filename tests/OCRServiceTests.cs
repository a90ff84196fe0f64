/*
 * Starts the shared OCRService, waits for its Initialized event and checks how it reports having
 * no engine: not valid, no licence, no text formats, yet with settings. It then runs one job on a
 * file list and one on a bitmap. For each job it checks that Finished arrives with NoEngine as the
 * status and the owner of the job as the sender. Finish subscribes before it starts the job and
 * unsubscribes afterwards, so the same handler is never left on the service.
 */
using System;
using System.Drawing;
using System.Threading;
using OCR;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The test host's start-up folder holds no engine plug-in, so the service runs without an engine.
    /// </summary>
    public class OCRServiceTests
    {
        [Fact]
        public void EndsEveryJobWithNoEngine()
        {
            var service = OCRService.Instance;
            var initialized = new ManualResetEventSlim();
            EventHandler onInitialized = (s, e) => initialized.Set();
            // The handler is added before StartService so that an Initialized raised during the
            // call is not missed; if the 30-second wait runs out, the test fails instead of
            // hanging.
            service.Initialized += onInitialized;
            service.StartService();
            Assert.True(initialized.Wait(TimeSpan.FromSeconds(30)));
            service.Initialized -= onInitialized;

            Assert.False(service.EngineIsValid);
            Assert.False(service.HasLicense);
            Assert.Empty(service.SupportedtextFormats);
            Assert.NotNull(service.Settings);

            var owner = new object();
            using (var bitmap = new Bitmap(10, 10))
            {
                Assert.Equal(OCRStatus.NoEngine, Finish(service, owner, () => service.Process(new[] { "a.png" }, owner)));
                Assert.Equal(OCRStatus.NoEngine, Finish(service, owner, () => service.Process(bitmap, owner)));
            }
        }

        private static OCRStatus Finish(OCRService service, object owner, Action process)
        {
            var finished = new ManualResetEventSlim();
            // Success is only a starting value; the status that is returned comes from the
            // handler, and it is read only after the wait has succeeded.
            var status = OCRStatus.Success;
            object sender = null;
            EventHandler<FinishedEventArgs> onFinished = (s, e) => { sender = s; status = e.Status; finished.Set(); };
            service.Finished += onFinished;
            process();
            Assert.True(finished.Wait(TimeSpan.FromSeconds(30)));
            service.Finished -= onFinished;
            // This pins down that Finished is raised with the owner object given to Process as its
            // sender.
            Assert.Same(owner, sender);
            return status;
        }
    }
}
