/*
 * Shows a WAIT dialog modally on its own background thread so the caller's thread keeps running,
 * and later ends it through Stop or Dispose. The dialog object is created on that thread, so it
 * may not exist yet when Stop is called.
 */
namespace RenleBex
{
  class  WaitClass
    {
      public System.Threading.Thread thread;


      WAIT w;
      /// <summary>
      /// Belli bir süre barı dolana durdrulacak waitform
      /// </summary>

      public WaitClass()
      {
          isChange = false;
          thread =
             new System.Threading.Thread(run);
          thread.Priority = System.Threading.ThreadPriority.Highest;
          thread.Start();
          
      }
      public void Dispose()
      {
          if (thread != null && thread.IsAlive)
              thread.Abort();
          if (w != null)
              w = null;
      }
      string sx;
      bool isChange;
      public WaitClass(string sx)
      {
          this.sx = sx;
          isChange = true;
          thread =
             new System.Threading.Thread(run);
          thread.Start();
      

      }

      private void run()
      {
          try
          {
              // isChange picks which WAIT constructor runs: the text-taking one only when built
              // through the string overload.
              if (isChange)
                  w = new WAIT(sx);
              else
              w = new WAIT();
              w.ShowDialog();
          }
          catch { }
      }


      /// <summary>
      /// en son barı durdurur.
      /// </summary>
      public void Stop()
      {
         
          
          if (thread == null||!thread.IsAlive )
          { return; }
          bool isClear = false;
          int sayac = 0;
          while(isClear==false )
          {
             
              if (sayac > 50) {
                  thread.Abort();
                  
                  return; }
              try
              {
                  
                  
                  // Throws while the background thread has not yet assigned w; each failure is
                  // retried, and after 51 failures the thread is aborted instead.
                  w.killMe = true;
                  isClear = true;
              }
              catch
              {
                  sayac++;
              }
          }

      }
        public bool isAlive()
        {
          return  thread.IsAlive;
        }
      



    }
}
