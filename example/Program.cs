// Answers the engine's CancelRequest: one handler per argument, "cancel" answering true and any
// other argument false. Against the real engine, `new core()` takes the stand-in's place, and the
// engine itself raises CancelRequest.
using System;
using TwebstLib;
using TwebstLib.Stubs;

var engine = new CoreStandIn();
_ICoreEvents_Event events = engine;
foreach (string argument in args)
{
    bool answer = argument == "cancel";
    events.CancelRequest += (out bool cancel) => cancel = answer;
}

bool cancelled = engine.RaiseCancelRequest(false);
Console.WriteLine($"CancelRequest answered: {cancelled}");
engine.Dispose();
