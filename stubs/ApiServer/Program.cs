// Stand-in for the booking service that 001_DalnoZa/src/Data/Http calls; its endpoints land with its own issue.
using Microsoft.AspNetCore.Builder;

var app = WebApplication.CreateBuilder(args).Build();
app.Run();
