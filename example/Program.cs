/*
 * Registers a configuration-backed secret provider and a System.Text.Json serializer, adds tenant
 * services, resolves a tenant manager from a scope, then prints the chosen tenant's Mongo settings
 * and storage configuration type.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Norrabex.Json;
using Norrabex.Secret;
using Norrabex.Tenant;
using Norrabex.Tenant.Models;
using System;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton<ISecretProvider, ConfigurationSecretProvider>();
builder.Services.AddSingleton<IJsonSerializer, SystemTextJsonSerializer>();
builder.ConfigureTenant();

using IServiceScope scope = builder.Build().Services.CreateScope();
ITenantManager manager = scope.ServiceProvider.GetRequiredService<ITenantManager>();
// The code may come from any configuration source, such as a --Tenant=acme argument, and is set
// before the Get calls that read that tenant's secrets.
manager.TenantCode = builder.Configuration["Tenant"];

MongoConfig mongo = await manager.GetMongoConfig();
Console.WriteLine($"ConnectionString: {mongo.ConnectionString}");
Console.WriteLine($"Database: {mongo.Database}");
StorageConfig storage = await manager.GetStorageConfig();
Console.WriteLine($"Storage: {storage.GetType().Name}");
