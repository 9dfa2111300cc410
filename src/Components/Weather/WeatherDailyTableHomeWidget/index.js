document.querySelectorAll('.weather-daily-table').forEach(element =>
    fetch('/api/weather/weather-now-record/daily?location=' + encodeURIComponent(element.dataset.location))
        .then(response => response.json())
        .then(data => element.querySelector('tbody').innerHTML = data.items.slice(0, +element.dataset.count).map(day =>
            `<tr><td>${day.day.substring(0, 10)}</td><td>${day.text}</td><td>${day.tempMax}</td><td>${day.tempMin}</td></tr>`).join('')));
