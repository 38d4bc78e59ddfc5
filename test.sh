#!/bin/bash
# Builds and runs the suite here, against the stand-in site in stubs/DemoSite.
cd "$(dirname "$0")"
if ! command -v chromedriver >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y chromium chromium-driver || exit 1
fi
dotnet dev-certs https || exit 1
dotnet build stubs/DemoSite || exit 1
dotnet stubs/DemoSite/bin/Debug/net10.0/DemoSite.dll --urls https://127.0.0.1:5443 &
site=$!
trap 'kill $site' EXIT
for i in {1..60}; do curl -sk https://127.0.0.1:5443/ >/dev/null && break; sleep 1; done
dotnet test src --settings stubs/local.runsettings
