/*
 * Signature for handlers called when a diagnostic module reports finishing.
 */
namespace ObraDex.DiagModules
{
  public delegate void DiagModuleFinishedEventHandler(object sender, DiagModuleFinishedEventArgs e);  
}
