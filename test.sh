#!/usr/bin/env bash
# Builds the solution and runs its tests, with the stand-in servers they need started on loopback
# and stopped again when the tests end, whether they pass or fail.
set -euo pipefail
cd "$(dirname "$0")"

(cd stubs && npm ci --no-audit --no-fund --loglevel=error)

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT

# Azurite, for Azure Blob (10000) and Queue (10001) storage.
stubs/node_modules/.bin/azurite --blobHost 127.0.0.1 --queueHost 127.0.0.1 --tableHost 127.0.0.1 \
    --inMemoryPersistence --silent --skipApiVersionCheck --disableTelemetry >/dev/null &
pids+=($!)

# MailDev, the mail server: SMTP on 1025, its web page and API on 1080.
stubs/node_modules/.bin/maildev --ip 127.0.0.1 --web-ip 127.0.0.1 --smtp 1025 --web 1080 --silent &
pids+=($!)

wait_for_port() {
    for _ in $(seq 1 60); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 1
    done
    echo "nothing answers on port $1" >&2
    return 1
}
for port in 10000 10001 1025 1080; do wait_for_port "$port"; done

dotnet build PrinoTor.NorteVik.Model.slnx
dotnet test PrinoTor.NorteVik.Model.slnx --no-build
