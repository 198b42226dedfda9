/*
 * Replacement for the app's question REST server, which is not to be had here. On localhost (port
 * 5080 unless --urls says otherwise) it serves, from questions.json beside it:
 *   GET /questionprep/{id}  the topic's questions as JSON records with QuestionPrepBean's fields;
 *                           each record's id is the topic id times 100 plus its place, and each
 *                           image file name becomes a URL on the host the request came to
 *   GET /testprep/{id}      the topic's test-prep records, with TestPrepBean's fields
 *   GET /images/{name}      a blank placeholder PNG
 * An unknown topic id answers 404.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var topics = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "questions.json")));
var blank = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "blank.png"));

app.MapGet("/questionprep/{id:int}", (int id, HttpRequest request) =>
{
    var topic = topics[id.ToString()];
    if (topic == null) return Results.NotFound();
    var records = new JsonArray();
    foreach (var question in topic["questions"].AsArray())
    {
        var record = question.DeepClone().AsObject();
        record["id"] = id * 100 + records.Count + 1;
        foreach (var field in record.Select(f => f.Key).Where(k => k.EndsWith("imageFileName")).ToList())
            record[field] = $"{request.Scheme}://{request.Host}/images/{record[field]}";
        records.Add(record);
    }
    return Results.Text(records.ToJsonString(), "application/json");
});

app.MapGet("/testprep/{id:int}", (int id) =>
{
    var topic = topics[id.ToString()];
    return topic == null ? Results.NotFound() : Results.Text(topic["testprep"].ToJsonString(), "application/json");
});

app.MapGet("/images/{name}", (string name) => Results.Bytes(blank, "image/png"));

app.Run(builder.Configuration["urls"] ?? "http://localhost:5080");
