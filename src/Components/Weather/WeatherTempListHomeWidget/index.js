document.querySelectorAll('eui-home-card[data-filter-temp]').forEach(element =>
    fetch('/api/weather/weather-now-record/daily?location=' + encodeURIComponent(element.dataset.location))
        .then(response => response.json())
        .then(data => element.querySelector('tbody').innerHTML = data.items
            .filter(day => day.tempMax >= +element.dataset.filterTemp)
            .map(day => `<tr><td>${day.day.substring(0, 10)}</td><td>${day.tempMax}</td></tr>`).join('')));
