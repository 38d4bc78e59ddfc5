// Stand-in for the ASP.NET Core Demo site: serves only the pages and calls that Test02's tests use.
var app = WebApplication.Create(args);

app.MapGet("/", () => Results.Content("<!DOCTYPE html><title>Home page - ASP.NET Core Demo</title>", "text/html"));
app.MapGet("/AJAX", () => Results.File(Path.Combine(AppContext.BaseDirectory, "AJAX.html"), "text/html"));
app.MapGet("/AJAX/Days", (int year, int month) => DateTime.DaysInMonth(year, month));
app.MapPost("/AJAX", (IFormCollection form) => string.Join("\n", form.Select(field => field.Key + ": " + field.Value)))
    .DisableAntiforgery();

app.Run();
